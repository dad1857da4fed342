/*
 * Holds one mutable mapping between a control and a data field. It pairs a control ID and control
 * property, plus a second control ID and property for an original value, with a data field name, a
 * column index and a key flag. Every member is a plain get/set pair with no checks.
 */
using System;
using System.ComponentModel.Design;

namespace VALLAVIO.Web.Data
{
    public sealed class EntityProperty
    {
        #region Lokal - Attribute

        private string _controlID;
        private string _controlProperty;
        private string _originalValueControlID;
        private string _originalValueControlProperty;
        private string _dataField;
        /// <summary>
        /// Int32.MinValue stays the value when the parameterless constructor is used and
        /// ColumnIndex is not set later.
        /// </summary>
        private int _columnIndex = Int32.MinValue;
        private bool _isKey = false;

        #endregion

        #region Konstruktor

        public EntityProperty()
        {
        }

        /// <summary>
        /// Assigns through the properties. ControlProperty and both original-value members are left
        /// null until set separately.
        /// </summary>
        public EntityProperty(string controlId, string dataField, int columnIndex, bool isKey)
        {
            ControlID = controlId;
            DataField = dataField;
            ColumnIndex = columnIndex;
            IsKey = isKey;
        }

        #endregion

        #region Eigenschaften

        public string ControlID
        {
            get { return _controlID;}
            set { _controlID = value;}
        }
        public string ControlProperty
        {
            get { return _controlProperty;}
            set { _controlProperty = value;}
        }
        public string OriginalValueControlID
        {
            get { return _originalValueControlID;}
            set { _originalValueControlID = value;}
        }
        public string OriginalValueControlProperty
        {
            get { return _originalValueControlProperty;}
            set { _originalValueControlProperty = value;}
        }

        public string DataField
        {
            get { return _dataField;}
            set { _dataField = value; }
        }

        public int ColumnIndex
        {
            get { return _columnIndex;}
            set { _columnIndex = value; }
        }

        /// <summary>
        /// False unless set here or passed as true to the four-argument constructor.
        /// </summary>
        public bool IsKey
        {
            get { return _isKey;}
            set { _isKey = value; }
        }

        #endregion
    }
}

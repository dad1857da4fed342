/*
 * Checks the in-memory behaviour of generated entities and their lists, with no database access. A
 * KhoaHoc built by Accepted is the usual starting point: its AcceptChanges makes the current
 * values the original snapshot, so later changes can be tracked, cancelled and compared. The tests
 * cover state transitions and change events, edit sessions inside a TList, validation messages,
 * copying, equality and tracking keys. They then cover the shared rules beneath the entities,
 * including EntityManager's tracking of instances by key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using VALLAVIO.Entities;
using VALLAVIO.Entities.Validation;
using Xunit;

namespace VALLAVIO.Tests
{
	public class EntityTests
	{
		/// <summary>
		/// Builds a KhoaHoc with fixed values, gives it Id 5 and accepts it, so it starts Unchanged
		/// with those values as its original snapshot.
		/// </summary>
		static KhoaHoc Accepted()
		{
			KhoaHoc k = KhoaHoc.CreateKhoaHoc(2, "C#", null, "tom tat", null, null, null, null, "1000", new DateTime(2020, 1, 2), true);
			k.Id = 5;
			k.AcceptChanges();
			return k;
		}

		#region KhoaHoc through KhoaHocBase

		[Fact]
		public void NewStaysAddedAndAcceptedBecomesChangedWithEvents()
		{
			KhoaHoc k = new KhoaHoc();
			k.TenKhoaHoc = "a";
			// A new entity stays Added whatever is set on it.
			Assert.Equal(EntityState.Added, k.EntityState);

			k = Accepted();
			List<string> seen = new List<string>();
			k.ColumnChanging += (s, e) => seen.Add("changing " + e.Column + " " + e.Value);
			k.ColumnChanged += (s, e) => seen.Add("changed " + e.Column + " " + e.Value);
			k.PropertyChanged += (s, e) => seen.Add("property " + e.PropertyName);
			// Setting a property to its current value raises no event and keeps the state
			// Unchanged.
			k.TenKhoaHoc = "C#";
			Assert.Empty(seen);
			Assert.Equal(EntityState.Unchanged, k.EntityState);
			k.TenKhoaHoc = "Java";
			// A real change raises ColumnChanging with the old value, then ColumnChanged with the
			// new one, then PropertyChanged.
			Assert.Equal(new[] { "changing TenKhoaHoc C#", "changed TenKhoaHoc Java", "property TenKhoaHoc" }, seen);
			Assert.Equal(EntityState.Changed, k.EntityState);
			Assert.True(k.IsDirty);
		}

		[Fact]
		public void AcceptAndCancelChangesWorkAgainstTheSnapshot()
		{
			KhoaHoc k = Accepted();
			Assert.False(k.HasDataChanged());
			k.HocPhi = "2000";
			Assert.True(k.IsPropertyChanged(KhoaHocColumn.HocPhi));
			Assert.False(k.IsPropertyChanged(KhoaHocColumn.TenKhoaHoc));
			Assert.True(k.HasDataChanged());
			// GetOriginalEntity returns the snapshot taken at AcceptChanges.
			Assert.Equal("1000", k.GetOriginalEntity().HocPhi);
			// CancelChanges restores the snapshot and the Unchanged state.
			k.CancelChanges();
			Assert.Equal("1000", k.HocPhi);
			Assert.Equal(EntityState.Unchanged, k.EntityState);
			k.HocPhi = "3000";
			// AcceptChanges makes the current values the new snapshot, so nothing counts as
			// changed afterwards.
			k.AcceptChanges();
			Assert.False(k.HasDataChanged());
			Assert.Equal(EntityState.Unchanged, k.EntityState);
		}

		[Fact]
		public void EditableObjectEditsAndCancelsInItsList()
		{
			TList<KhoaHoc> list = new TList<KhoaHoc>();
			list.Add(Accepted());
			int changes = 0;
			list.ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.ItemChanged) changes++; };
			IEditableObject edit = list[0];
			edit.BeginEdit();
			list[0].TenKhoaHoc = "x";
			// Changes inside an edit session raise no ItemChanged on the list.
			Assert.Equal(0, changes);
			// CancelEdit restores the values held at BeginEdit and the Unchanged state.
			edit.CancelEdit();
			Assert.Equal("C#", list[0].TenKhoaHoc);
			Assert.Equal(EntityState.Unchanged, list[0].EntityState);
			edit.BeginEdit();
			list[0].TenKhoaHoc = "y";
			edit.EndEdit();
			Assert.Equal(EntityState.Changed, list[0].EntityState);
			list[0].TenKhoaHoc = "z";
			// Only the change after EndEdit is counted, so neither the edit to y nor EndEdit
			// itself raised ItemChanged.
			Assert.Equal(1, changes);

			// AddNew sets the parent collection on the new entity; cancelling its first edit
			// removes it again without recording it as deleted, leaving one item.
			KhoaHoc added = (KhoaHoc)((IBindingList)list).AddNew();
			Assert.Same(list, added.ParentCollection);
			((IEditableObject)added).BeginEdit();
			((IEditableObject)added).CancelEdit();
			Assert.Single(list);
			Assert.Empty(list.DeletedItems);
		}

		[Fact]
		public void ValidationNamesTheBrokenRules()
		{
			KhoaHoc k = Accepted();
			Assert.True(k.IsValid);
			// Error is an empty string, not null, while every rule holds.
			Assert.Equal("", k.Error);
			k.TenKhoaHoc = null;
			k.TomTat = new string('t', 501);
			k.AnhDaiDien = new string('a', 201);
			Assert.False(k.IsValid);
			// Each broken rule adds its own message to Error; the indexer gives the messages for
			// one column, and ToString adds an Error line.
			Assert.Contains("Ten Khoa Hoc must not be null.", k.Error);
			Assert.Contains("Tom Tat must be at most 500", k.Error);
			Assert.Contains("Anh Dai Dien must be at most 200", ((IDataErrorInfo)k)["AnhDaiDien"]);
			Assert.Contains("- Error: ", k.ToString());
			// Limits as exercised here: TenKhoaHoc not null and at most 100, TomTat at most 500
			// with empty allowed, AnhDaiDien at most 200 with null allowed.
			k.TenKhoaHoc = new string('n', 101);
			Assert.Contains("Ten Khoa Hoc must be at most 100", k.Error);
			k.TenKhoaHoc = new string('n', 100);
			k.TomTat = "";
			k.AnhDaiDien = null;
			Assert.True(k.IsValid);
		}

		[Fact]
		public void CopyCloneAndDeepCopyAreEqualButSeparate()
		{
			KhoaHoc k = Accepted();
			k.IdLoaiKhoaHocSource = new LoaiKhoaHoc { Id = 2, TenLoaiKhoaHoc = "IT" };
			k.LienHeKhoaHocCollection.Add(new LienHeKhoaHoc { Id = 7, IdKhoaHoc = 5 });
			// Copy, Clone and DeepCopy each copy the parent source and the child collection as new
			// objects, and keep the Unchanged state.
			foreach (KhoaHoc copy in new[] { k.Copy(), (KhoaHoc)k.Clone(), k.DeepCopy() })
			{
				Assert.NotSame(k, copy);
				Assert.Equal(k, copy);
				Assert.Equal(EntityState.Unchanged, copy.EntityState);
				Assert.NotSame(k.IdLoaiKhoaHocSource, copy.IdLoaiKhoaHocSource);
				Assert.Equal("IT", copy.IdLoaiKhoaHocSource.TenLoaiKhoaHoc);
				Assert.NotSame(k.LienHeKhoaHocCollection[0], copy.LienHeKhoaHocCollection[0]);
				Assert.Equal(7, copy.LienHeKhoaHocCollection[0].Id);
				copy.TenKhoaHoc = "other";
				Assert.Equal("C#", k.TenKhoaHoc);
			}

			// Clone with a map of existing copies uses the mapped object for any original found
			// there instead of copying it.
			LoaiKhoaHoc known = new LoaiKhoaHoc();
			Hashtable existingCopies = new Hashtable();
			existingCopies.Add(k.IdLoaiKhoaHocSource, known);
			Assert.Same(known, ((KhoaHoc)k.Clone(existingCopies)).IdLoaiKhoaHocSource);
			// Cloning a list maps by instance: k listed twice gives one shared copy, while two
			// separate blank entities give two copies.
			TList<KhoaHoc> twice = (TList<KhoaHoc>)new TList<KhoaHoc>(new[] { k, k, new KhoaHoc(), new KhoaHoc() }).Clone();
			Assert.Same(twice[0], twice[1]);
			Assert.NotSame(twice[2], twice[3]);
		}

		[Fact]
		public void EqualityTextAndTrackingKey()
		{
			KhoaHoc a = Accepted(), b = Accepted();
			// Equality and hash code follow the column values, so two separately built entities
			// with the same values are equal.
			Assert.True(a.Equals(b));
			Assert.Equal(a.GetHashCode(), b.GetHashCode());
			b.KyNang = "k";
			Assert.False(a.Equals((object)b));
			// Comparing with an object of another type returns false rather than throwing.
			Assert.False(a.Equals(DBNull.Value));
			string text = a.ToString();
			// ToString lists every column as a '- name: value' line.
			foreach (string column in a.TableColumns)
				Assert.Contains("- " + column + ": ", text);
			Assert.Contains("- TenKhoaHoc: C#", text);
			// The tracking key is the type name, a bar and the key value, the same string
			// ConstructKeyFromPkItems builds.
			Assert.Equal("KhoaHoc|5", a.EntityTrackingKey);
			Assert.Equal(5, a.EntityId.Id);
			Assert.Equal("KhoaHoc|5", EntityLocator.ConstructKeyFromPkItems(typeof(KhoaHoc), 5));
		}

		#endregion

		#region The rules beneath

		[Fact]
		public void LeanEntityStateTransitions()
		{
			LoaiKhoaHoc loai = new LoaiKhoaHoc();
			int raised = 0;
			loai.PropertyChanged += (s, e) => raised++;
			loai.TenLoaiKhoaHoc = "a";
			Assert.Equal(EntityState.Added, loai.EntityState);
			loai.AcceptChanges();
			// Setting the value it already holds raises nothing, so raised counts only the two
			// real changes.
			loai.TenLoaiKhoaHoc = "a";
			Assert.Equal(EntityState.Unchanged, loai.EntityState);
			loai.TrangThai = true;
			Assert.Equal(EntityState.Changed, loai.EntityState);
			Assert.Equal(2, raised);
			// With SuppressEntityEvents on, changing Id raises no event, yet the tracking key
			// still follows the new Id.
			loai.SuppressEntityEvents = true;
			loai.Id = 3;
			Assert.Equal(2, raised);
			Assert.Equal("LoaiKhoaHoc|3", loai.EntityTrackingKey);
			// MarkToDelete flags the entity as deleted and leaves it valid.
			loai.MarkToDelete();
			Assert.True(loai.IsDeleted);
			Assert.True(loai.IsValid);
		}

		[Fact]
		public void MaxLengthRuleBoundaries()
		{
			KhoaHoc k = new KhoaHoc();
			// The limit of 3 is checked against HocPhi, found by property name.
			CommonRules.MaxLengthRuleArgs args = new CommonRules.MaxLengthRuleArgs("HocPhi", "Hoc Phi", 3);
			// null, the empty string and exactly 3 characters pass; 4 characters fail.
			foreach (string ok in new[] { null, "", "abc" })
			{
				k.HocPhi = ok;
				Assert.True(CommonRules.StringMaxLength(k, args));
			}
			k.HocPhi = "abcd";
			Assert.False(CommonRules.StringMaxLength(k, args));
			Assert.Equal("Hoc Phi must be at most 3 characters long.", args.Description);
			// NotNull passes with the same arguments because HocPhi now holds a value.
			Assert.True(CommonRules.NotNull(k, args));
		}

		[Fact]
		public void ListNotificationRemovalAndValidity()
		{
			LoaiKhoaHoc kept = new LoaiKhoaHoc(), added = new LoaiKhoaHoc();
			kept.AcceptChanges();
			TList<LoaiKhoaHoc> list = new TList<LoaiKhoaHoc>(new[] { kept, added });
			List<ListChangedEventArgs> events = new List<ListChangedEventArgs>();
			list.ListChanged += (s, e) => events.Add(e);
			// A change on an item raises one ItemChanged on the list carrying that item's index,
			// here 1.
			added.TrangThai = true;
			Assert.Equal(ListChangedType.ItemChanged, Assert.Single(events).ListChangedType);
			Assert.Equal(1, events[0].NewIndex);
			// Removing an Added item drops it outright, while the accepted item goes to
			// DeletedItems in the Deleted state.
			list.Remove(added);
			list.Remove(kept);
			Assert.Equal(EntityState.Deleted, Assert.Single(list.DeletedItems).EntityState);
			// AcceptChanges on the list clears DeletedItems.
			list.AcceptChanges();
			Assert.Empty(list.DeletedItems);

			TList<KhoaHoc> courses = new TList<KhoaHoc>(new[] { Accepted() });
			// A list is valid only while every item is; a null TomTat breaks that.
			Assert.True(courses.IsValid);
			courses[0].TomTat = null;
			Assert.False(courses.IsValid);
		}

		[Fact]
		public void EntityManagerTracksUntilTheFirstChange()
		{
			string key = EntityLocator.ConstructKeyFromPkItems(typeof(LoaiKhoaHoc), 42);
			// With true, LocateOrCreate tracks the new instance and returns it again for the same
			// key; with false it returns a separate instance.
			LoaiKhoaHoc a = EntityManager.LocateOrCreate<LoaiKhoaHoc>(key, true);
			Assert.True(a.IsEntityTracked);
			Assert.Same(a, EntityManager.LocateOrCreate<LoaiKhoaHoc>(key, true));
			Assert.NotSame(a, EntityManager.LocateOrCreate<LoaiKhoaHoc>(key, false));
			// Setting Id on the still-new entity keeps it tracked.
			a.Id = 42;
			Assert.Same(a, EntityManager.LocateEntity<LoaiKhoaHoc>(key));
			a.AcceptChanges();
			// The first change after AcceptChanges ends tracking and removes the key from
			// EntityManager.
			a.TenLoaiKhoaHoc = "x";
			Assert.False(a.IsEntityTracked);
			Assert.Null(EntityManager.LocateEntity<LoaiKhoaHoc>(key));
		}

		#endregion
	}
}

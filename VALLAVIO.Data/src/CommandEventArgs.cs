using System;
using System.Data.Common;

namespace VALLAVIO.Data
{
	/// <summary>
	/// The command a provider is about to run, or has run.
	/// </summary>
	public class CommandEventArgs : EventArgs
	{
		/// <summary>
		/// Creates the arguments for a command of the named method.
		/// </summary>
		public CommandEventArgs(DbCommand command, string methodName) : this(command, methodName, null)
		{
		}

		/// <summary>
		/// Creates the arguments for a command of the named method on an entity or list.
		/// </summary>
		public CommandEventArgs(DbCommand command, string methodName, object target)
		{
			Command = command;
			MethodName = methodName;
			Target = target;
		}

		/// <summary>
		/// Gets the command.
		/// </summary>
		public DbCommand Command { get; private set; }

		/// <summary>
		/// Gets the name of the provider method, e.g. Insert.
		/// </summary>
		public string MethodName { get; private set; }

		/// <summary>
		/// Gets the entity or the list the method works on, or null.
		/// </summary>
		public object Target { get; private set; }
	}

	/// <summary>
	/// Whether the child types given to a DeepLoad are the ones loaded or the ones left out; none given loads all.
	/// </summary>
	public enum DeepLoadType
	{
		/// <summary>Load the given child types.</summary>
		IncludeChildren,
		/// <summary>Load all but the given child types.</summary>
		ExcludeChildren
	}

	/// <summary>
	/// Whether the child types given to a DeepSave are the ones saved or the ones left out; none given saves all.
	/// </summary>
	public enum DeepSaveType
	{
		/// <summary>Save the given child types.</summary>
		IncludeChildren,
		/// <summary>Save all but the given child types.</summary>
		ExcludeChildren
	}
}

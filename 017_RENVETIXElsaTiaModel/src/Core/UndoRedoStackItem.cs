/*
 * Base for entries held by an undo/redo stack: each wraps a transaction undo group, carries a
 * display title, and announces discarding through an event. Its add/delete queries defer to the
 * wrapped group.
 */
using System;
using System.ComponentModel;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.Model.Core
{
	/// <summary>
	///   Abstract item, which can be held by a <see cref="UndoRedoStack{TItem}"/>.
	/// </summary>
	public abstract class UndoRedoStackItem : INotifyPropertyChanged
	{
		protected abstract void DiscardOverride();

		public string Title { get; }
		public string TelemetryKey { get; }

		internal abstract CoreFramework.Transactions.UndoGroup InternalCommands { get; }

		public UndoRedoStackItem (string title) => Title = title;

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propertyName)
			=> PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

		#endregion INotifyPropertyChanged Members

		internal void Discard()
		{
			// The subclass cleanup runs first, so Discarded subscribers see the item already
			// cleaned up.
			DiscardOverride();
			Discarded?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler Discarded;

		/// <summary>
		/// Answers false when InternalCommands is null or does not implement
		/// IProjectLibraryUndoGroup.
		/// </summary>
		internal bool IsObjectToBeAddedToDatabase(ProjectLibraryObject obj) =>
			InternalCommands is IProjectLibraryUndoGroup plug
				? plug.IsObjectToBeAddedToDatabase(obj)
				: false;

		internal bool IsObjectToBeDeletedFromDatabase(ProjectLibraryObject obj) =>
			InternalCommands is IProjectLibraryUndoGroup plug
				? plug.IsObjectToBeDeletedFromDatabase(obj)
				: false;
	}
}

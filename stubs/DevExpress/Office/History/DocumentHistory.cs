// Stand-in for DevExpress.Office.History (DevExpress): the undo history of a document model
// (DocumentHistory) and its items (HistoryItem).
using System;
using System.Collections.Generic;

namespace DevExpress.Office.History
{
	/// <summary>An undoable change of a document.</summary>
	public class HistoryItem : IDisposable
	{
		/// <summary>Makes a change of <paramref name="documentModel"/>.</summary>
		public HistoryItem(IDocumentModel documentModel) { DocumentModel = documentModel; }

		/// <summary>The document model.</summary>
		public IDocumentModel DocumentModel { get; }

		/// <summary>Undoes the change.</summary>
		public void Undo() => UndoCore();

		/// <summary>Redoes the change.</summary>
		public void Redo() => RedoCore();

		/// <summary>Undoes the change.</summary>
		protected virtual void UndoCore() { }

		/// <summary>Redoes the change.</summary>
		protected virtual void RedoCore() { }

		/// <summary>Releases the item.</summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>Releases the item.</summary>
		protected virtual void Dispose(bool disposing) { }
	}

	/// <summary>The undo history of a document model: its items, and the index of the last done one.</summary>
	public class DocumentHistory
	{
		private readonly List<HistoryItem> items = new List<HistoryItem>();

		/// <summary>Makes the history of <paramref name="documentModel"/>.</summary>
		public DocumentHistory(IDocumentModel documentModel) { DocumentModel = documentModel; }

		/// <summary>The document model.</summary>
		public IDocumentModel DocumentModel { get; }

		/// <summary>The items, oldest first.</summary>
		public System.Collections.ObjectModel.ReadOnlyCollection<HistoryItem> Items => items.AsReadOnly();

		/// <summary>The number of items.</summary>
		public int Count => items.Count;

		/// <summary>The index of the last done item (-1 when none is).</summary>
		public int CurrentIndex { get; private set; } = -1;

		/// <summary>The last done item, or null.</summary>
		public HistoryItem Current => CurrentIndex >= 0 ? items[CurrentIndex] : null;

		/// <summary>Whether an item can be undone.</summary>
		public bool CanUndo => CurrentIndex >= 0;

		/// <summary>Whether an item can be redone.</summary>
		public bool CanRedo => CurrentIndex < items.Count - 1;

		/// <summary>Adds a done item; the items after the current one go.</summary>
		public void Add(HistoryItem item)
		{
			items.RemoveRange(CurrentIndex + 1, items.Count - CurrentIndex - 1);
			items.Add(item);
			CurrentIndex = items.Count - 1;
		}

		/// <summary>Undoes the current item.</summary>
		public void Undo()
		{
			if (!CanUndo) return;
			items[CurrentIndex].Undo();
			CurrentIndex--;
		}

		/// <summary>Redoes the next item.</summary>
		public void Redo()
		{
			if (!CanRedo) return;
			CurrentIndex++;
			items[CurrentIndex].Redo();
		}

		/// <summary>Removes every item.</summary>
		public void Clear()
		{
			foreach (var item in items) item.Dispose();
			items.Clear();
			CurrentIndex = -1;
		}
	}
}

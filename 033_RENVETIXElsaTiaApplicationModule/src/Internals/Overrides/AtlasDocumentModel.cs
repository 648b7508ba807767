/*
 * Extends the rich-edit document model so that outside code can be told about low-level text
 * edits: each run and paragraph change notification goes first to every registered editing
 * listener, then to the base model. Listeners are held through weak references in one list, which
 * also serves as the lock object. Each notification takes a snapshot of the live listeners under
 * that lock and calls them outside it, pruning collected entries along the way. Clearing the
 * document drops every listener. Both CreateNew overloads build this same subclass, so copies keep
 * the custom command strategy but start with no listeners.
 */
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands;
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;

internal class AtlasDocumentModel : DocumentModel
{
	/// <summary>
	/// Weak references keep registration from holding listeners alive, so an entry may point to a
	/// collected target until GetDocumentEditingListenersSafe prunes it. The same list instance is
	/// locked by every method that touches it.
	/// </summary>
	private readonly List<WeakReference<IDocumentEditingListener>> DocumentEditingListeners = new List<WeakReference<IDocumentEditingListener>>();

	public AtlasDocumentModel(DocumentFormatsDependencies documentFormatsDependencies)
		: base(documentFormatsDependencies)
	{
	}

	protected internal AtlasDocumentModel(bool addDefaultsList, bool changeDefaultTableStyle, DocumentFormatsDependencies documentFormatsDependencies)
		: base(addDefaultsList, changeDefaultTableStyle, documentFormatsDependencies)
	{
	}

	protected internal AtlasDocumentModel(DocumentFormatsDependencies documentFormatsDependencies, float dpiX, float dpiY)
		: base(documentFormatsDependencies, dpiX, dpiY)
	{
	}

	protected internal AtlasDocumentModel(bool addDefaultsList, bool changeDefaultTableStyle, DocumentFormatsDependencies documentFormatsDependencies, float dpiX, float dpiY)
		: base(addDefaultsList, changeDefaultTableStyle, documentFormatsDependencies, dpiX, dpiY)
	{
	}

	/// <summary>
	/// Hides the base method under the same name and calls the base version, so code in this
	/// assembly can reach it through an AtlasDocumentModel reference.
	/// </summary>
	internal void AddAbstractNumberingListUsingHistory(AbstractNumberingList abstractList)
	{
		base.AddAbstractNumberingListUsingHistory(abstractList);
	}

	internal void AddNumberingListUsingHistory(NumberingList numberingList)
	{
		base.AddNumberingListUsingHistory(numberingList);
	}

	/// <summary>
	/// The new model gets this model's format dependencies and screen DPI, and CopyUseTheme carries
	/// the theme setting over; listeners are not copied.
	/// </summary>
	public override DocumentModel CreateNew()
	{
		AtlasDocumentModel atlasDocumentModel = new AtlasDocumentModel(base.DocumentFormatsDependencies, base.ScreenDpiX, base.ScreenDpiY);
		atlasDocumentModel.CopyUseTheme(this);
		return atlasDocumentModel;
	}

	public override DocumentModel CreateNew(bool addDefaultLists, bool changeDefaultTableStyle)
	{
		AtlasDocumentModel atlasDocumentModel = new AtlasDocumentModel(addDefaultLists, changeDefaultTableStyle, base.DocumentFormatsDependencies, base.ScreenDpiX, base.ScreenDpiY);
		atlasDocumentModel.CopyUseTheme(this);
		return atlasDocumentModel;
	}

	protected override ICommandsCreationStrategy CreateCommandCreationStrategy()
	{
		return new AtlasRichEditCommandsCreationStrategy();
	}

	/// <summary>
	/// Adding the same listener twice stores two entries, so it is notified twice per event until
	/// it is removed.
	/// </summary>
	public void AddDocumentEditingListener(IDocumentEditingListener listener)
	{
		Contract.RequiresNotNull(listener, "listener");
		lock (DocumentEditingListeners)
		{
			DocumentEditingListeners.Add(new WeakReference<IDocumentEditingListener>(listener));
		}
	}

	public void RemoveDocumentEditingListener(IDocumentEditingListener listener)
	{
		Contract.RequiresNotNull(listener, "listener");
		lock (DocumentEditingListeners)
		{
			// Matches by reference and removes every entry for the listener, so one call undoes
			// any number of adds. Entries whose targets were collected return null and never
			// match.
			DocumentEditingListeners.RemoveAll((WeakReference<IDocumentEditingListener>? reference) => reference.GetTarget() == listener);
		}
	}

	/// <summary>
	/// Listeners are dropped before the base clears content, so anything still interested must
	/// register again after a clear.
	/// </summary>
	protected override void ClearDocumentCore(bool addDefaultsList, bool changeDefaultTableStyle)
	{
		lock (DocumentEditingListeners)
		{
			DocumentEditingListeners.Clear();
		}
		base.ClearDocumentCore(addDefaultsList, changeDefaultTableStyle);
	}

	/// <summary>
	/// Returns live listeners in registration order. An empty list gives a zero-length array. The
	/// fast path fills an array straight from the weak references. At the first collected target it
	/// abandons that array and prunes instead. For example, entries [A, dead, B] fail at index 1,
	/// RemoveAll then drops the dead entry and returns [A, B], leaving two entries. Because callers
	/// get a copy, a listener that adds or removes listeners during a notification changes only
	/// later rounds.
	/// </summary>
	private IDocumentEditingListener[] GetDocumentEditingListenersSafe()
	{
		lock (DocumentEditingListeners)
		{
			IDocumentEditingListener[] snapshot = new IDocumentEditingListener[DocumentEditingListeners.Count];
			for (int i = 0; i < snapshot.Length; i++)
			{
				IDocumentEditingListener target = DocumentEditingListeners[i].GetTarget();
				if (target == null)
				{
					// A null snapshot marks that at least one target was collected and sends
					// control to the pruning path below.
					snapshot = null;
					break;
				}
				snapshot[i] = target;
			}
			if (snapshot != null)
			{
				return snapshot;
			}
			List<IDocumentEditingListener> nonCollectedListeners = new List<IDocumentEditingListener>();
			// RemoveAll visits entries in order, so the predicate both drops dead entries and
			// collects the live targets in registration order.
			DocumentEditingListeners.RemoveAll(delegate(WeakReference<IDocumentEditingListener>? reference)
			{
				IDocumentEditingListener listener = reference.GetTarget();
				if (listener != null)
				{
					nonCollectedListeners.Add(listener);
				}
				return listener == null;
			});
			return nonCollectedListeners.ToArray();
		}
	}

	/// <summary>
	/// Every notification override below follows the same order: log, snapshot the listeners, call
	/// each one with the unchanged arguments, then call the base. An exception thrown by a listener
	/// stops the loop and skips both the remaining listeners and the base call.
	/// </summary>
	protected override void OnBeginMultipleRunSplit(PieceTable pieceTable)
	{
		LogDocumentModelModification("OnBeginMultipleRunSplit");
		IDocumentEditingListener[] documentEditingListenersSafe = GetDocumentEditingListenersSafe();
		foreach (IDocumentEditingListener documentEditingListener in documentEditingListenersSafe)
		{
			documentEditingListener.OnBeginMultipleRunSplit(pieceTable);
		}
		base.OnBeginMultipleRunSplit(pieceTable);
	}

	protected override void OnEndMultipleRunSplit(PieceTable pieceTable)
	{
		LogDocumentModelModification("OnEndMultipleRunSplit");
		IDocumentEditingListener[] documentEditingListenersSafe = GetDocumentEditingListenersSafe();
		foreach (IDocumentEditingListener documentEditingListener in documentEditingListenersSafe)
		{
			documentEditingListener.OnEndMultipleRunSplit(pieceTable);
		}
		base.OnEndMultipleRunSplit(pieceTable);
	}

	/// <summary>
	/// historyNotificationId is passed through unchanged, so listeners can relate this insertion to
	/// the matching history entry.
	/// </summary>
	protected override void OnRunInserted(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex newRunIndex, int length, int historyNotificationId)
	{
		LogDocumentModelModification($"OnRunInserted Para #{paragraphIndex} NewRun: #{newRunIndex} Len: {length} HistoryId: {historyNotificationId}");
		IDocumentEditingListener[] documentEditingListenersSafe = GetDocumentEditingListenersSafe();
		foreach (IDocumentEditingListener documentEditingListener in documentEditingListenersSafe)
		{
			documentEditingListener.OnRunInserted(pieceTable, paragraphIndex, newRunIndex, length, historyNotificationId);
		}
		base.OnRunInserted(pieceTable, paragraphIndex, newRunIndex, length, historyNotificationId);
	}

	/// <summary>
	/// Reports a rejoin of a run that was split at splitOffset, with tailRunLength as the length of
	/// the rejoined tail.
	/// </summary>
	protected override void OnRunJoined(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex joinedRunIndex, int splitOffset, int tailRunLength)
	{
		LogDocumentModelModification($"OnRunJoined Para #{paragraphIndex} NewRun: #{joinedRunIndex} SplitOffset: {splitOffset} TailLength: {tailRunLength}");
		IDocumentEditingListener[] documentEditingListenersSafe = GetDocumentEditingListenersSafe();
		foreach (IDocumentEditingListener documentEditingListener in documentEditingListenersSafe)
		{
			documentEditingListener.OnRunJoined(pieceTable, paragraphIndex, joinedRunIndex, splitOffset, tailRunLength);
		}
		base.OnRunJoined(pieceTable, paragraphIndex, joinedRunIndex, splitOffset, tailRunLength);
	}

	/// <summary>
	/// deltaRunLength is forwarded as given. OnRunUnmerged below receives the same kind of value
	/// for the reverse operation.
	/// </summary>
	protected override void OnRunMerged(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int deltaRunLength)
	{
		LogDocumentModelModification($"OnRunMerged Para #{paragraphIndex} Run: #{runIndex} DeltaLen: {deltaRunLength}");
		IDocumentEditingListener[] documentEditingListenersSafe = GetDocumentEditingListenersSafe();
		foreach (IDocumentEditingListener documentEditingListener in documentEditingListenersSafe)
		{
			documentEditingListener.OnRunMerged(pieceTable, paragraphIndex, runIndex, deltaRunLength);
		}
		base.OnRunMerged(pieceTable, paragraphIndex, runIndex, deltaRunLength);
	}

	protected override void OnRunRemoved(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int length, int historyNotificationId)
	{
		LogDocumentModelModification($"OnRunRemoved Para #{paragraphIndex} Run: #{runIndex} Len: {length} HistoryId: {historyNotificationId}");
		IDocumentEditingListener[] documentEditingListenersSafe = GetDocumentEditingListenersSafe();
		foreach (IDocumentEditingListener documentEditingListener in documentEditingListenersSafe)
		{
			documentEditingListener.OnRunRemoved(pieceTable, paragraphIndex, runIndex, length, historyNotificationId);
		}
		base.OnRunRemoved(pieceTable, paragraphIndex, runIndex, length, historyNotificationId);
	}

	protected override void OnRunSplit(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int splitOffset)
	{
		LogDocumentModelModification($"OnRunSplit Para #{paragraphIndex} Run: #{runIndex} SplitOffset: {splitOffset}");
		IDocumentEditingListener[] documentEditingListenersSafe = GetDocumentEditingListenersSafe();
		foreach (IDocumentEditingListener documentEditingListener in documentEditingListenersSafe)
		{
			documentEditingListener.OnRunSplit(pieceTable, paragraphIndex, runIndex, splitOffset);
		}
		base.OnRunSplit(pieceTable, paragraphIndex, runIndex, splitOffset);
	}

	protected override void OnRunUnmerged(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int deltaRunLength)
	{
		LogDocumentModelModification($"OnRunUnmerged Para #{paragraphIndex} Run: #{runIndex} DeltaLen: {deltaRunLength}");
		IDocumentEditingListener[] documentEditingListenersSafe = GetDocumentEditingListenersSafe();
		foreach (IDocumentEditingListener documentEditingListener in documentEditingListenersSafe)
		{
			documentEditingListener.OnRunUnmerged(pieceTable, paragraphIndex, runIndex, deltaRunLength);
		}
		base.OnRunUnmerged(pieceTable, paragraphIndex, runIndex, deltaRunLength);
	}

	/// <summary>
	/// All eight arguments, including the merge flag and the actual paragraph index, reach the
	/// listeners exactly as the base would receive them.
	/// </summary>
	protected override void OnParagraphInserted(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, TableCell cell, bool IsParagraphMerged, ParagraphIndex actualParagraphIndex, int historyNotificationId)
	{
		LogDocumentModelModification($"OnParagraphInserted Section: #{sectionIndex} Para #{paragraphIndex} Run: #{runIndex} IsMerged: {IsParagraphMerged} Actual: #{actualParagraphIndex} HistoryId: {historyNotificationId}");
		IDocumentEditingListener[] documentEditingListenersSafe = GetDocumentEditingListenersSafe();
		foreach (IDocumentEditingListener documentEditingListener in documentEditingListenersSafe)
		{
			documentEditingListener.OnParagraphInserted(pieceTable, sectionIndex, paragraphIndex, runIndex, cell, IsParagraphMerged, actualParagraphIndex, historyNotificationId);
		}
		base.OnParagraphInserted(pieceTable, sectionIndex, paragraphIndex, runIndex, cell, IsParagraphMerged, actualParagraphIndex, historyNotificationId);
	}

	protected override void OnParagraphMerged(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, int historyNotificationId)
	{
		LogDocumentModelModification($"OnParagraphMerged Section: #{sectionIndex} Para #{paragraphIndex} Run: #{runIndex} HistoryId: {historyNotificationId}");
		IDocumentEditingListener[] documentEditingListenersSafe = GetDocumentEditingListenersSafe();
		foreach (IDocumentEditingListener documentEditingListener in documentEditingListenersSafe)
		{
			documentEditingListener.OnParagraphMerged(pieceTable, sectionIndex, paragraphIndex, runIndex, historyNotificationId);
		}
		base.OnParagraphMerged(pieceTable, sectionIndex, paragraphIndex, runIndex, historyNotificationId);
	}

	/// <summary>
	/// As with the other notifications, listeners see the removal before the base model processes
	/// it.
	/// </summary>
	protected override void OnParagraphRemoved(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, int historyNotificationId)
	{
		LogDocumentModelModification($"OnParagraphRemoved Section: #{sectionIndex} Para #{paragraphIndex} Run: #{runIndex} HistoryId: {historyNotificationId}");
		IDocumentEditingListener[] documentEditingListenersSafe = GetDocumentEditingListenersSafe();
		foreach (IDocumentEditingListener documentEditingListener in documentEditingListenersSafe)
		{
			documentEditingListener.OnParagraphRemoved(pieceTable, sectionIndex, paragraphIndex, runIndex, historyNotificationId);
		}
		base.OnParagraphRemoved(pieceTable, sectionIndex, paragraphIndex, runIndex, historyNotificationId);
	}

	private void LogDocumentModelModification(string message)
	{
	}
}

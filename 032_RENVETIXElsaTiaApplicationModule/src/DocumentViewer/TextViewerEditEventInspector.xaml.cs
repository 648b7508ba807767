/*
 * Records document editing notifications from the rich edit model into an observable list for
 * display. Each IDocumentEditingListener callback reduces its arguments to an event name, a
 * paragraph index and a formatted detail string, then passes them to OnEvent. OnEvent appends an
 * EventItem to EventData on the control's dispatcher thread. The piece table and section index
 * arguments are never recorded. The list only grows until ClearEvents_Click empties it.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;


namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{
    public partial class TextViewerEditEventInspector : UserControl, IDocumentEditingListener
    {
        #region Fields

        #endregion

        #region Properties

        /// <summary>
        /// Holds EventItem instances, typed as object for binding. OnEvent makes sure it is changed
        /// only on the dispatcher thread.
        /// </summary>
        public ObservableCollection<object> EventData { get; } = new ObservableCollection<object>();

        #endregion

        #region Constructor

        public TextViewerEditEventInspector()
        {
            InitializeComponent();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// The paragraph column gets paragraphIndex, while the actual paragraph index and the merge
        /// flag go into the detail text, so the two indexes can be compared side by side.
        /// </summary>
        void IDocumentEditingListener.OnParagraphInserted(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, TableCell cell, bool isParagraphMerged, ParagraphIndex actualParagraphIndex, int historyNotificationId)
        {
            OnEvent(nameof(IDocumentEditingListener.OnParagraphInserted), paragraphIndex.ToInt(), $"Run: #{runIndex} IsMerged: {isParagraphMerged} Actual: #{actualParagraphIndex} HistoryId: {historyNotificationId}");
        }

        void IDocumentEditingListener.OnParagraphMerged(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, int historyNotificationId)
        {
            OnEvent(nameof(IDocumentEditingListener.OnParagraphMerged), paragraphIndex.ToInt(), $"Run: #{runIndex} HistoryId: {historyNotificationId}");
        }

        void IDocumentEditingListener.OnParagraphRemoved(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, int historyNotificationId)
        {
            OnEvent(nameof(IDocumentEditingListener.OnParagraphRemoved), paragraphIndex.ToInt(), $"Run: #{runIndex} HistoryId: {historyNotificationId}");
        }

        void IDocumentEditingListener.OnRunInserted(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex newRunIndex, int length, int historyNotificationId)
        {
            OnEvent(nameof(IDocumentEditingListener.OnRunInserted), paragraphIndex.ToInt(), $"NewRun: #{newRunIndex} Len: {length} HistoryId: {historyNotificationId}");
        }

        /// <summary>
        /// Join, merge, unmerge and split callbacks receive no history id, so their detail text
        /// carries none.
        /// </summary>
        void IDocumentEditingListener.OnRunJoined(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex joinedRunIndex, int splitOffset, int tailRunLength)
        {
            OnEvent(nameof(IDocumentEditingListener.OnRunJoined), paragraphIndex.ToInt(), $"JoinedRun: #{joinedRunIndex} SplitOffset: {splitOffset} TailLength: {tailRunLength}");
        }

        void IDocumentEditingListener.OnRunMerged(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int deltaRunLength)
        {
            OnEvent(nameof(IDocumentEditingListener.OnRunMerged), paragraphIndex.ToInt(), $"Run: #{runIndex} DeltaLen: {deltaRunLength}");
        }

        void IDocumentEditingListener.OnRunRemoved(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int length, int historyNotificationId)
        {
            OnEvent(nameof(IDocumentEditingListener.OnRunRemoved), paragraphIndex.ToInt(), $"Run: #{runIndex} Len: {length} HistoryId: {historyNotificationId}");
        }

        void IDocumentEditingListener.OnRunSplit(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int splitOffset)
        {
            OnEvent(nameof(IDocumentEditingListener.OnRunSplit), paragraphIndex.ToInt(), $"Run: #{runIndex} SplitOffset: {splitOffset}");
        }

        void IDocumentEditingListener.OnRunUnmerged(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int deltaRunLength)
        {
            OnEvent(nameof(IDocumentEditingListener.OnRunUnmerged), paragraphIndex.ToInt(), $"Run: #{runIndex} DeltaLen: {deltaRunLength}");
        }

        /// <summary>
        /// The begin and end markers of a multiple run split carry no paragraph, so they report -1
        /// in the paragraph column and an empty detail.
        /// </summary>
        void IDocumentEditingListener.OnBeginMultipleRunSplit(PieceTable pieceTable)
        {
            OnEvent(nameof(IDocumentEditingListener.OnBeginMultipleRunSplit), -1, string.Empty);
        }

        void IDocumentEditingListener.OnEndMultipleRunSplit(PieceTable pieceTable)
        {
            OnEvent(nameof(IDocumentEditingListener.OnEndMultipleRunSplit), -1, string.Empty);
        }

        /// <summary>
        /// On the dispatcher thread the item is added at once. From any other thread the add is
        /// queued with InvokeAsync and the caller does not wait, because an ObservableCollection
        /// shown by WPF must change on its dispatcher thread. In the queued case the EventItem, and
        /// so its Time, is created only when the dispatcher runs the lambda, not when the edit
        /// happened. It can also land after items added directly in the meantime.
        /// </summary>
        private void OnEvent(string name, int paragraph, string data)
        {
            if (CheckAccess())
                EventData.Add(new EventItem(name, paragraph, data));
            else
                Dispatcher.InvokeAsync(() => { EventData.Add(new EventItem(name, paragraph, data)); });
        }

        private void ClearEvents_Click(object sender, RoutedEventArgs e)
        {
            EventData.Clear();
        }
        #endregion

        #region Methods

        #endregion

        private class EventItem
        {
            #region Fields

            #endregion

            #region Properties

            /// <summary>
            /// Time is taken when the object is constructed, that is, at the moment OnEvent adds
            /// it.
            /// </summary>
            public DateTime Time { get; } = DateTime.Now;
            public string Name { get; }
            public int Paragraph { get; }
            public string Data { get; }
            /// <summary>
            /// Shows minutes, seconds and milliseconds only, for example 07:03.045; hours are
            /// dropped, so entries exactly an hour apart show the same text.
            /// </summary>
            public string TimeString => Time.ToString("mm:ss.fff");

            #endregion

            #region Constructor

            public EventItem(string name, int paragraph, string data)
            {
                Name = name;
                Paragraph = paragraph;
                Data = data;
            }

            #endregion

            #region Methods

            #endregion
        }
    }
}

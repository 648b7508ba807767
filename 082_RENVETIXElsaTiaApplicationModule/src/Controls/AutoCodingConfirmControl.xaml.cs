/*
 * Runs a floating window that steps the user through search matches one at a time, across a
 * sequence of documents, and codes each accepted match with a code name. The constructor copies
 * the helper's document list, current document index and manual locations, then fills the display
 * properties from the helper's search context. CodeIt, SkipIt and the document-change handler all
 * advance through ShowNextMatch. ShowNextMatch moves to the next location, or past the last one
 * asks the helper for the next document with matches. ShowMatch shows the current location in a
 * viewer and keeps the selected annotation group, which CodeIt checks before coding. The session
 * and document-collection subscriptions made in the constructor are removed when the window
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Linq;
using System.Collections.Specialized;
using System.Globalization;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Services.Text;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;


namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    public partial class AutoCodingConfirmControl : FloatingIndependentWindow, IRemembersLastWindowPosition
    {
        /// <summary>
        /// Source of documents, manual locations, search settings and coding operations; its
        /// CurrentDocumentIndex and ManualLocations are read again after every document change.
        /// </summary>
        private AutoCodingHelper Helper;
        IBasicUiService UIService;

        /// <summary>
        /// Replaced by a fresh copy of Helper.Documents when the project's documents change, so
        /// DocumentIndex must always be read from Helper.CurrentDocumentIndex along with it.
        /// </summary>
        private List<AutoCodingDocument> Documents; // internal list of documents that get stepped through in order
        private AutoCodingDocument CurrentDocument;
        private int DocumentIndex;  // current document in documentlist

        private Location CurrentLocation;
        /// <summary>
        /// Index into Locations. ShowNextMatch increments it before use, so it is set to 0 when the
        /// first location is shown directly and to -1 when a ShowNextMatch call should land on
        /// location 0.
        /// </summary>
        private int LocationIndex;
        /// <summary>
        /// Cached Locations.Count; it bounds LocationIndex and gives CompleteCurrentDocument the
        /// end of the range still to code.
        /// </summary>
        private int LocationCount;
        List<Location> Locations = new List<Location>();

        private string CodeName;
        
        /// <summary>
        /// Viewer host last returned by ShowLocationActionService; AnnotationGroupValid treats a
        /// null host as invalid, and SessionClosed clears it.
        /// </summary>
        private DocumentViewerHost Host;
        /// <summary>
        /// Annotation group selected in Host after the latest ShowMatch; CodeIt takes the location
        /// to code from this group rather than from Locations.
        /// </summary>
        private LocationBasedAnnotationGroup CurrentAnnotationGroup;
        private Project Project;

        /// <summary>
        /// Only loads the XAML; Helper, Documents and the session subscriptions stay unset.
        /// </summary>
        public AutoCodingConfirmControl()
        {
            InitializeComponent();
        }

        public AutoCodingConfirmControl(AutoCodingHelper helper, IBasicUiService uiService, string code,ProjectUiSession session)
            :base(session)
        {
            Session = session; 
            Project = session.Project;
            Helper = helper;
            Documents = helper.Documents.ToList();
            DocumentIndex = helper.CurrentDocumentIndex;
            // Precondition: helper.CurrentDocumentIndex must be a valid index into
            // helper.Documents, otherwise this indexer throws.
            CurrentDocument = Documents[DocumentIndex];
            // Shows the one-based position, e.g. index 0 of 3 documents displays "1/3".
            SetDocumentCount();
            // SetupFilter reads Project, so it must run after Project is assigned above.
            SetupFilter();
            LocationIndex = 0;

            Locations = helper.ManualLocations.ToList(); // internal list of locations for current document
            // SetQuotationCount counts Locations itself, so it is correct before LocationCount is
            // set; with 4 locations it shows "1/4".
            SetQuotationCount();
            LocationCount = Locations.Count();
            // With no locations CurrentLocation stays null, and ShowMatch then returns without
            // showing anything.
            if (LocationCount > 0)
            {
                CurrentLocation = Locations[LocationIndex]; // we assume that the change to particpating document made before does not include a show
            }
            // With confirmation on, each CodeIt codes a single match; switched off, the next
            // CodeIt codes everything remaining at once.
            IsConfirmMatchesChecked = true;

            UIService = uiService;
            CodeName = code;

            InitializeComponent();
            // The control is its own binding source, so the XAML binds directly to the dependency
            // properties below.
            DataContext = this;
            UpdateUI();
            session.Closed += SessionClosed;
            Closed += AutoCodingConfirmControlClosed;
            session.Project.Documents.CollectionChanged += DocumentsCollectionChanged;
        }

        /// <summary>
        /// Copies the search term and turns the helper's search enum values into display text
        /// through the converters; any result that is not a string becomes an empty string.
        /// </summary>
        private void UpdateUI()
        {
            
            SearchTerm = Helper.SearchContext.SearchTerm;
            var x = new SearchTypeConverter().Convert(Helper.SearchContext.SearchExpressionType, typeof(string), null, CultureInfo.CurrentCulture);
            SearchType = x as string ?? string.Empty;
            x = new MatchConverter().Convert(Helper.SearchContext.TextEnumerationType, typeof(string), null, CultureInfo.CurrentCulture);
            Match = x as string ?? string.Empty;
            Code = CodeName;
            x = new ExpandConverter().Convert(Helper.SearchContext.ExpansionType, typeof(string), null, CultureInfo.CurrentCulture);
            Expand = x as string ?? string.Empty;
        }

        /// <summary>
        /// Seeds the filter with the project's document filter; each Refresh passes the new
        /// document predicate to the helper via FilterModelChanged.
        /// </summary>
        private void SetupFilter()
        {

            FilterModel = new FilterViewModel();
            FilterModel.AddGlobalFilterCriteria<Document>(Project.DocumentFilter, null);

            FilterModel.Refresh += FilterModelChanged;
        }

        #region DependencyProperties

        public static readonly DependencyProperty SearchTermProperty =
            DependencyProperty.Register("SearchTerm", typeof (string), typeof(AutoCodingConfirmControl), new PropertyMetadata(null));

        public string SearchTerm
        {
            get { return (string)GetValue(SearchTermProperty); }
            set { SetValue(SearchTermProperty, value); }
        }

        public static readonly DependencyProperty SearchTypeProperty =
            DependencyProperty.Register("SearchType", typeof(string), typeof(AutoCodingConfirmControl), new PropertyMetadata(null));

        public string SearchType
        {
            get { return (string)GetValue(SearchTypeProperty); }
            set { SetValue(SearchTypeProperty, value); }
        }

        public static readonly DependencyProperty CodeProperty =
            DependencyProperty.Register("Code", typeof(string), typeof(AutoCodingConfirmControl), new PropertyMetadata(null));

        public string Code
        {
            get { return (string)GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }

        public static readonly DependencyProperty MatchProperty =
            DependencyProperty.Register("Match", typeof(string), typeof(AutoCodingConfirmControl), new PropertyMetadata(null));

        public string Match
        {
            get { return (string)GetValue(MatchProperty); }
            set { SetValue(MatchProperty, value); }
        }
        public static readonly DependencyProperty ExpandProperty =
            DependencyProperty.Register("Expand", typeof(string), typeof(AutoCodingConfirmControl), new PropertyMetadata(null));

        public string Expand
        {
            get { return (string)GetValue(ExpandProperty); }
            set { SetValue(ExpandProperty, value); }
        }

        public static readonly DependencyProperty IsConfirmMatchesCheckedProperty =
            DependencyProperty.Register("IsConfirmMatchesChecked",
            typeof(bool), typeof(AutoCodingConfirmControl), new PropertyMetadata(false));

        public bool IsConfirmMatchesChecked
        {
            get { return (bool)GetValue(IsConfirmMatchesCheckedProperty); }
            set { SetValue(IsConfirmMatchesCheckedProperty, value); }
        }
        
        /// <summary>
        /// Starts true while CodingFinished starts false; every finishing path in this class sets
        /// the pair to the opposite values together.
        /// </summary>
        public static readonly DependencyProperty CodingInProcessProperty =
        DependencyProperty.Register("CodingInProcess",
        typeof(bool), typeof(AutoCodingConfirmControl), new PropertyMetadata(true));

        public bool CodingInProcess
        {
            get { return (bool)GetValue(CodingInProcessProperty); }
            set { SetValue(CodingInProcessProperty, value); }
        }

        public static readonly DependencyProperty CodingFinishedProperty =
        DependencyProperty.Register("CodingFinished",
        typeof(bool), typeof(AutoCodingConfirmControl), new PropertyMetadata(false));

        public bool CodingFinished
        {
            get { return (bool)GetValue(CodingFinishedProperty); }
            set { SetValue(CodingFinishedProperty, value); }
        }

        /// <summary>
        /// Registered under the name DocumentCount, which is the name bindings use.
        /// </summary>
        public static readonly DependencyProperty DoucmentCountProperty =
        DependencyProperty.Register("DocumentCount",
        typeof(string), typeof(AutoCodingConfirmControl), new PropertyMetadata(string.Empty));

        public string DocumentCount
        {
            get { return (string)GetValue(DoucmentCountProperty); }
            set { SetValue(DoucmentCountProperty, value); }
        }
        public static readonly DependencyProperty QuotationCountProperty =
        DependencyProperty.Register("QuotationCount",
        typeof(string), typeof(AutoCodingConfirmControl), new PropertyMetadata(string.Empty));

        public string QuotationCount
        {
            get { return (string)GetValue(QuotationCountProperty); }
            set { SetValue(QuotationCountProperty, value); }
        }
        public FilterViewModel FilterModel { get; set; }
        #endregion

        #region Control

        /// <summary>
        /// If the stored annotation group is no longer valid (no host, or removed from the host),
        /// the current location is shown again to obtain a fresh group before deciding.
        /// </summary>
        private void CodeIt(object sender, RoutedEventArgs e)
        {
            if(!AnnotationGroupValid())
            {
                ShowMatch();
            }
           
            if (IsConfirmMatchesChecked)
            {
                if (AnnotationGroupValid())
                {
                    // The coded location comes from the viewer's annotation group, not from
                    // Locations.
                    CurrentLocation = CurrentAnnotationGroup.Location as Location;

                    CreateQuotationAndCode(CurrentLocation);
                }
                // Runs whether or not the group was valid, so a match that cannot be found in the
                // viewer is passed over uncoded.
                ShowNextMatch();
            }
            else
            {
                // Confirmation off: the remaining matches are coded without further prompts and
                // the window closes.
                CompleteCoding();
            }
            
        }

        /// <summary>
        /// Codes what is left in the current document, hands later documents to
        /// Helper.FinishAutoCoding, then marks coding finished and closes. For example, with 3
        /// documents at index 0 the index becomes 1 and FinishAutoCoding is called; at index 2 it
        /// is not.
        /// </summary>
        private void CompleteCoding()
        {
            CompleteCurrentDocument();
            if (DocumentIndex < Documents.Count-1 )
            {
                DocumentIndex++;
                Helper.FinishAutoCoding(UIService, CodeName, null);
            }
            CodingFinished = true;
            CodingInProcess = false;
            Close();
        }

        /// <summary>
        /// Returns without coding when there is no document, no location or no code name.
        /// </summary>
        private void CompleteCurrentDocument()
        {
            if (CurrentDocument == null)
            {
                return;
            }

            if (Locations == null || Locations.Count == 0)
            {
                return;
            }

            if (string.IsNullOrEmpty(CodeName))
            {
                return;
            }

            // The range starts at LocationIndex, which points at the first location not yet coded;
            // e.g. LocationCount 5 and LocationIndex 2 gives GetRange(2, 3), locations 2, 3 and 4.
            if (LocationIndex < LocationCount)
            {
               List<Location> remainingLocations =  Locations.GetRange(LocationIndex, LocationCount-LocationIndex);
               Helper.CreateCodings(CurrentDocument.Document, remainingLocations, UIService, CodeName);
            }
        }

        private void SkipIt(object sender, RoutedEventArgs e)
        {
            ShowNextMatch();
        }

        private void DocumentsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Queues the handling on the control's dispatcher so it runs later on the UI thread
            // instead of inside the collection change.
            Dispatcher.InvokeAsync(() => DocumentsCollectionChanged());
        }

        /// <summary>
        /// Lets the helper rebuild its document list, then reloads position and locations. An empty
        /// list or an index past the end ends coding but leaves the window open.
        /// </summary>
        private void DocumentsCollectionChanged()  
        {
            Helper.DocumentsCollectionChanged(Project.Documents,UIService);

            Documents = Helper.Documents.ToList();
            if (Documents.Count == 0)
            {
                CodingFinished = true;
                CodingInProcess = false;
                return;
            }

            DocumentIndex = Helper.CurrentDocumentIndex;

            if (DocumentIndex >= Documents.Count)
            {
                CodingFinished = true;
                CodingInProcess = false;
                return;
            }

            CurrentDocument = Documents[DocumentIndex];
            // -1 so that the following ShowNextMatch increments to location 0.
            LocationIndex = -1;  
            Locations = Helper.ManualLocations.ToList();
            LocationCount = Locations.Count();
            ShowNextMatch();
        }

        private void FilterModelChanged(object sender, FilterViewModel.RefreshEventArgs e)
        {
            Dispatcher.InvokeAsync(() => FilterModelChanged());
        }

        private void FilterModelChanged()
        {
            // Only the predicate for Document is passed on, so the helper can limit which
            // documents take part.
            Predicate<object> predicate = FilterModel.GetPredicateForType(typeof(Document));
            Helper.FilterModelChanged(predicate);
        }

        /// <summary>
        /// Drops the project and host references and closes; the Closed handler then removes the
        /// subscriptions.
        /// </summary>
        private void SessionClosed(object sender, EventArgs e)
        {
            Project = null;
            Host = null;
            Close();
        }

        private void AutoCodingConfirmControlClosed(object sender, EventArgs e)
        {
            Session.Closed -= SessionClosed;
            // Unsubscribes through Session.Project rather than the Project field, which
            // SessionClosed may already have cleared.
            Session.Project.Documents.CollectionChanged -= DocumentsCollectionChanged;
        }

        #endregion

        #region Host
        /// <summary>
        /// Needs both a current location and document. The returned host replaces Host, and the
        /// first selected annotation group becomes CurrentAnnotationGroup. When no host comes back,
        /// the previous Host and group are kept.
        /// </summary>
        private void ShowMatch()
        {
            if (CurrentLocation == null)
            {
                return;
            }
            if (CurrentDocument == null)
            {
                return;
            }

            var result = ShowLocationActionService.Execute(Helper.Session, new ShowLocationActionService.Parameters {Source = CurrentDocument.Document, Location = CurrentLocation, WasMouseInitiated = true});
            var host = result.Result;
            if (host != null)
            {
                if (!ReferenceEquals(Host, host))
                {
                    Host = host;
                }
                // A selected group that is not location-based yields null here, which makes
                // AnnotationGroupValid false.
                CurrentAnnotationGroup = Host.AnnotationManager.SelectedAnnotationGroups.FirstItem as LocationBasedAnnotationGroup;
            }
            
        }

        /// <summary>
        /// Increments first and updates the count display before the bounds check. Past the last
        /// location the document is marked processed and the next document with matches is fetched.
        /// </summary>
        private void ShowNextMatch()
        {
            LocationIndex++;

            SetQuotationCount();
            if (LocationIndex < LocationCount)
            {
               CurrentLocation = Locations[LocationIndex];
               ShowMatch();
            }
            else
            {
               CurrentDocument.IsProcessed = true;
               // go to next document
               ProcessNextDocument(); 
            }
        }

        /// <summary>
        /// Clears the locations first, so when no document is left the list stays empty. The helper
        /// chooses the next document with matches and updates its CurrentDocumentIndex. A null
        /// result sets the finished flags but does not close the window.
        /// </summary>
        private void ProcessNextDocument()
        {
            LocationCount = 0;
            Locations = new List<Location>();
            AutoCodingDocument document = Helper.FindDocumentWithMatches(UIService);
            DocumentIndex = Helper.CurrentDocumentIndex;
            if (document != null)
            {
                // Uses the DocumentIndex just read from the helper.
                SetDocumentCount();
                CurrentDocument = document;
                Locations = Helper.ManualLocations.ToList();
                LocationCount = Locations.Count;
                LocationIndex = 0;
                if (LocationCount > 0)
                {
                    CurrentLocation = Locations[LocationIndex]; // we assume that the change to paritipating document made before does not include a show
                    ShowMatch();
                }
                SetQuotationCount();
            }
            else //finish
            {
                CodingFinished = true;
                CodingInProcess = false;
            }
        }

        #endregion Host

        #region CreateQuotationAndCode
        private void CreateQuotationAndCode(Location locaionFromHost)
        {
            // Creates a single coding, and only when a document, a location and a code name are
            // all present.
            if (CurrentDocument != null && locaionFromHost != null && !string.IsNullOrEmpty(CodeName))
            {
                Helper.CreateCoding(CurrentDocument.Document, locaionFromHost, UIService, CodeName);
            }
        }
        #endregion

        #region ShowMatch
        /// <summary>
        /// Shows the current location again without moving LocationIndex.
        /// </summary>
        private void ShowFirstMatch(object sender, RoutedEventArgs e)
        {
           ShowMatch();
        }

        #endregion

        #region Validations

        private bool AnnotationGroupValid()
        {
            if(Host == null)
            {
                return false;
            }
            
            if(CurrentAnnotationGroup == null)
            {
                return false;
            }

            // A group that is no longer among the host's annotation groups counts as invalid,
            // which makes CodeIt show the match again.
            return Host.AnnotationManager.AnnotationGroups.Contains(CurrentAnnotationGroup);
        }
        #endregion

        private void SetDocumentCount()
        {
            // One-based position over the document list, e.g. index 1 of 4 gives "2/4".
            DocumentCount = string.Format("{0}/{1}",DocumentIndex + 1, Documents.Count()); 
        }

        private void SetQuotationCount()
        {
            // One-based position over the current locations, e.g. index 0 of 2 gives "1/2".
            QuotationCount = string.Format("{0}/{1}", LocationIndex + 1, Locations.Count());
        }

        #region IRemembersLastWindowPosition

        /// <summary>
        /// Static, so every instance shares one window-position setting, stored per user and
        /// project under this fixed key.
        /// </summary>
        static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{F37A051C-B4C5-45F5-BC38-D983DF68B110}")));

        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting
        {
            get { return LastWindowPosition; }
        }

        #endregion IRemembersLastWindowPosition
    }


    #region MatchConverter
    /// <summary>
    /// One-way converter from TextEnumerationType to localized display text; any other value, or a
    /// member not listed in the switch, gives an empty string, and ConvertBack is unsupported.
    /// </summary>
    public class MatchConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string match = string.Empty;
            if (value is TextEnumerationType)
            {
                switch ((TextEnumerationType)value)
                {
                    case TextEnumerationType.Character:
                        match = (string)UiStrings.MatchConverter__Convert__matchName.UiString();
                        break;
                    case TextEnumerationType.Word:
                        match = (string)UiStrings.MatchConverter__Convert__matchName2.UiString();
                        break;
                    case TextEnumerationType.Sentence:
                        match = (string)UiStrings.MatchConverter__Convert__matchName3.UiString();
                        break;
                    case TextEnumerationType.Paragraph:
                        match = (string)UiStrings.MatchConverter__Convert__matchName4.UiString();
                        break;
                    case TextEnumerationType.Occurrence:
                        match = (string)UiStrings.MatchConverter__Convert__matchName5.UiString();
                        break;
                }
            }
            return match;

        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    #endregion // MatchConverter
}

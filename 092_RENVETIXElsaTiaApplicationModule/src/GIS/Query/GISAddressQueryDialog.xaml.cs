/*
 * Drives a search panel that geocodes a typed address, keeps the hits in a list and moves the map
 * of the current document to the selected hit. A search fills GeocodingResults and selects the
 * first hit. Every change of CurrentGeocodingResult runs GeocodingResult_Changed, which either
 * shows that hit through ShowLocation or, when the hit becomes null, clears the shown location.
 * CurrentHitIndex mirrors the selected hit, so the previous and next commands and the arrow keys
 * can step through the list with wrap-around. HasChangedSelection is a one-shot flag that lets
 * ClearSelection drop the hit without clearing the map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using static RENVETIX.ElsaTia.Model.BusinessModel.Coding.GeoCodingSerializableObjects;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS.Query
{
    public partial class GISAddressQueryDialog : INotifyPropertyChanged
    {
        // - Private data ---------------------------------------------------------------------------
        private readonly ProjectUiSession Session;
        /// <summary>
        /// Taken from the session's main window and used for the warning and information messages.
        /// </summary>
        private readonly IUiService Service;
        /// <summary>
        /// Index of the selected hit in GeocodingResults; GeocodingResult_Changed keeps it in step,
        /// and NavigateUp and NavigateDown move it.
        /// </summary>
        private int CurrentHitIndex;
        /// <summary>
        /// Set only by ClearSelection and reset by the next change callback, so it suppresses
        /// exactly one GeocodingResult_Changed run.
        /// </summary>
        private bool HasChangedSelection;

        // - Constructor ----------------------------------------------------------------------------
        public GISAddressQueryDialog()
        {
            // This constructor sets no session, service or document and creates no commands, so
            // the search and navigation commands stay null.
            InitializeComponent();
        }

        public GISAddressQueryDialog(ProjectUiSession projectSession, Document currentDocument)
        {
            Contract.RequiresNotNull(projectSession, nameof(projectSession));
            Contract.RequiresNotNull(currentDocument, nameof(currentDocument));

            Session = projectSession;
            Service = projectSession.MainWindow.UiService;
            CurrentDocument = currentDocument;

            // DataContext and the commands are set before InitializeComponent, so the XAML
            // bindings find this object and its commands already in place when they are built.
            DataContext = this;

            CreateCommands();

            InitializeComponent();
        }

        private void CreateCommands()
        {
            TextSearchCommand = new GenericCommand(TextSearchCommand_Execute);
            // Both navigation commands are built with a selector for GeocodingResults, the
            // property their CanExecute depends on.
            PreviousMatchCommand = this.CreatePropertyObserverCommand(
                PreviousMatch_CanExecute,
                PreviousMatch_Execute,
                subject => subject.GeocodingResults);
            NextMatchCommand = this.CreatePropertyObserverCommand(
                NextMatch_CanExecute,
                NextMatch_Execute,
                subject => subject.GeocodingResults);
            HideTextSearchDialog = new GenericCommand(HideTextSearchDialog_Execute);
        }

        public void ActivateSearchDialog()
        {
            // Moves the map back to the selected hit; with no hit selected the map is left as it
            // is.
            if (CurrentGeocodingResult != null)
            {
                ShowLocation(CurrentGeocodingResult);
            }
        }

        //
        // Search Term Dependency Property & Wrapper
        // 
        #region Search Term Dependency Property & Wrapper
        public static readonly DependencyProperty SearchTermProperty =
            DependencyProperty.Register(nameof(SearchTerm),
                typeof(string), typeof(GISAddressQueryDialog),
                new PropertyMetadata(string.Empty));

        public string SearchTerm
        {
            get => (string)GetValue(SearchTermProperty);
            set => SetValue(SearchTermProperty, value);
        }
        #endregion

        //
        // GeocodingResult Dependency Property & Wrapper
        // 
        #region GeocodingResult Dependency Property & Wrapper
        public static readonly DependencyProperty GeocodingResultsProperty =
            DependencyProperty.Register(nameof(GeocodingResults),
                typeof(List<SearchGeocodingResult>),
                typeof(GISAddressQueryDialog),
                new PropertyMetadata(new List<SearchGeocodingResult>()));

        /// <summary>
        /// The default list comes from the registration metadata, so every instance shares that one
        /// empty list until a search assigns a new one.
        /// </summary>
        public List<SearchGeocodingResult> GeocodingResults
        {
            get => (List<SearchGeocodingResult>)GetValue(GeocodingResultsProperty);
            set => SetValue(GeocodingResultsProperty, value);
        }
        #endregion

        //
        // CurrentGeocodingResult Dependency Property & Wrapper
        // 
        #region CurrentGeocodingResult Dependency Property & Wrapper
        public static readonly DependencyProperty CurrentGeocodingResultProperty =
            DependencyProperty.Register(
                nameof(CurrentGeocodingResult),
                typeof(SearchGeocodingResult), typeof(GISAddressQueryDialog),
                new PropertyMetadata(null, GeocodingResult_Changed));

        public SearchGeocodingResult CurrentGeocodingResult
        {
            get => (SearchGeocodingResult)GetValue(CurrentGeocodingResultProperty);
            set => SetValue(CurrentGeocodingResultProperty, value);
        }

        /// <summary>
        /// Static change callback of CurrentGeocodingResult; it forwards to the instance method of
        /// the dialog whose property changed.
        /// </summary>
        private static void GeocodingResult_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dialog = (GISAddressQueryDialog)d;
            dialog.GeocodingResult_Changed();
        }

        private void GeocodingResult_Changed()
        {
            // A flag set by ClearSelection is consumed here, so that one change neither clears the
            // map nor reads an index.
            if (HasChangedSelection)
            {
                HasChangedSelection = false;
                return;
            }
            // A null hit means the results were emptied or the hit deselected, so the location
            // shown in the current document is cleared.
            if (CurrentGeocodingResult == null)
            {
                ClearLocationActionService.Execute(Session, CurrentDocument, Service);
                return;
            }
            // Re-reading the index keeps CurrentHitIndex in step when the hit is picked in the
            // list rather than by navigation, so Up and Down continue from it.
            CurrentHitIndex = GeocodingResults.IndexOf(CurrentGeocodingResult);
            ShowLocation(CurrentGeocodingResult);
        }
        #endregion

        //
        // TextSearchCommand Dependency Property & Wrapper
        // 
        #region TextSearchCommand Dependency Property & Wrapper
        public static readonly DependencyProperty TextSearchCommandProperty =
            DependencyProperty.Register(nameof(TextSearchCommand),
                typeof(GenericCommand), typeof(GISAddressQueryDialog));

        public GenericCommand TextSearchCommand
        {
            get => (GenericCommand)GetValue(TextSearchCommandProperty);
            set => SetValue(TextSearchCommandProperty, value);
        }

        private void TextSearchCommand_Execute()
        {
            // An empty or null term runs no search and leaves the current results alone.
            if (string.IsNullOrEmpty(SearchTerm))
            {
                return;
            }

            SearchResult result = GeoCoding.SearchAddress(SearchTerm);
            // A null result is handled as a failed search: the connection warning appears only
            // when no network is reported, otherwise the failure passes without a message.
            if (result == null)
            {
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    Service.Warn(UiStrings.GISAddressQueryDialog__You_need_an_active_Internet_connection_to_search_for.UiString(), UiStrings.GISAddressQueryDialog__Not_Connected.UiString());
                }
                TextSearchBox.Focus();
                // The list is replaced before the hit is nulled; if a hit was showing, nulling it
                // runs the change callback, which clears the map location.
                GeocodingResults = new List<SearchGeocodingResult>();
                CurrentHitIndex = 0;
                CurrentGeocodingResult = null;

                return;
            }

            // An empty list is a search that ran but found nothing, and the message names the term
            // that failed.
            if (result.Count == 0)
            {
                Service.Inform(
                    string.Format(UiStrings.GISAddressQueryDialog__No_match_found_for〳Colon〵_〳0〵, SearchTerm).UiString(),
                    UiStrings.GISAddressQueryDialog__GIS_Address_Query.UiString());

                TextSearchBox.Focus();
                GeocodingResults = new List<SearchGeocodingResult>();
                CurrentHitIndex = 0;
                CurrentGeocodingResult = null;
            }
            else
            {
                // The list is set before the first hit, so the change callback's IndexOf finds it
                // at 0 and ShowLocation moves the map there; focus then goes to the hit list so
                // the arrow keys can step through the hits.
                GeocodingResults = result;
                CurrentHitIndex = 0;
                CurrentGeocodingResult = GeocodingResults[0];
                HitListView.Focus();
            }
        }
        #endregion

        //
        // PreviousMatchCommand Dependency Property & Wrapper
        // 
        #region PreviousMatchCommand Dependency Property & Wrapper
        public static readonly DependencyProperty PreviousMatchCommandProperty =
            DependencyProperty.Register(nameof(PreviousMatchCommand),
                typeof(PropertyObserverCommand), typeof(GISAddressQueryDialog));

        public PropertyObserverCommand PreviousMatchCommand
        {
            get => (PropertyObserverCommand)GetValue(PreviousMatchCommandProperty);
            set => SetValue(PreviousMatchCommandProperty, value);
        }

        private void PreviousMatch_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Stepping needs at least two hits; a null list gives a null comparison, which counts
            // as false.
            e.CanExecute = GeocodingResults?.Count() > 1;
        }

        private void PreviousMatch_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            NavigateUp();
        }
        #endregion

        //
        // NextMatchCommand Dependency Property & Wrapper
        // 
        #region NextMatchCommand Dependency Property & Wrapper
        public static readonly DependencyProperty NextMatchCommandProperty =
            DependencyProperty.Register(nameof(NextMatchCommand),
                typeof(PropertyObserverCommand), typeof(GISAddressQueryDialog));

        public PropertyObserverCommand NextMatchCommand
        {
            get => (PropertyObserverCommand)GetValue(NextMatchCommandProperty);
            set => SetValue(NextMatchCommandProperty, value);
        }

        private void NextMatch_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Same rule as the previous-match command: more than one hit.
            e.CanExecute = GeocodingResults?.Count() > 1;
        }

        private void NextMatch_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            NavigateDown();
        }
        #endregion

        //
        // CloseTextSearchDialog Dependency Property & Wrapper
        //
        #region CloseTextSearchDialog Dependency Property & Wrapper
        public delegate void OnHideDialogDelegate();
        /// <summary>
        /// Raised by HideTextSearchDialog; the dialog does not hide itself, so its owner must
        /// subscribe to close it.
        /// </summary>
        public event OnHideDialogDelegate OnHideDialog;

        /// <summary>
        /// Registered under the name HideTextSearchDialog to match the wrapper property, though the
        /// field is named after closing.
        /// </summary>
        public static readonly DependencyProperty CloseTextSearchDialogProperty =
            DependencyProperty.Register(nameof(HideTextSearchDialog),
                typeof(GenericCommand), typeof(GISAddressQueryDialog));

        public GenericCommand HideTextSearchDialog
        {
            get => (GenericCommand)GetValue(CloseTextSearchDialogProperty);
            set => SetValue(CloseTextSearchDialogProperty, value);
        }

        private void HideTextSearchDialog_Execute()
        {
            OnHideDialog?.Invoke();
        }
        #endregion

        //
        // Event handlers
        // 
        #region Event handlers
        private void HitList_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Up and Down as handled stops the list's own arrow navigation from moving the
            // selection a second time.
            if (e.Key == Key.Up)
            {
                NavigateUp();
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                NavigateDown();
                e.Handled = true;
            }
        }
        #endregion

        //
        // Methods
        // 
        #region Methods
        public void ClearSelection()
        {
            // When a hit is selected, the flag is set before the hit is nulled, so the selection
            // goes without the map clear that a null hit normally triggers.
            HasChangedSelection = CurrentGeocodingResult != null;
            // With the index at 0, a following Down goes to the second hit and Up goes to the
            // last.
            CurrentHitIndex = 0;
            CurrentGeocodingResult = null;
        }

        private void NavigateUp()
        {
            // Without hits there is nothing to step through; this also guards the index read
            // below.
            if (GeocodingResults == null || GeocodingResults.Count == 0)
            {
                return;
            }
            // Wraps from the first hit to the last: with 3 hits, index 0 becomes 2.
            if (CurrentHitIndex == 0)
            {
                CurrentHitIndex = GeocodingResults.Count() - 1;
            }
            else
            {
                CurrentHitIndex--;
            }
            // Setting the hit runs the change callback, which re-reads the same index and shows
            // the location.
            CurrentGeocodingResult = GeocodingResults[CurrentHitIndex];
        }

        private void NavigateDown()
        {
            if (GeocodingResults == null || GeocodingResults.Count == 0)
            {
                return;
            }
            // Wraps from the last hit to the first: with 3 hits, index 2 becomes 0.
            if (CurrentHitIndex == GeocodingResults.Count() - 1)
            {
                CurrentHitIndex = 0;
            }
            else
            {
                CurrentHitIndex++;
            }
            CurrentGeocodingResult = GeocodingResults[CurrentHitIndex];
        }

        private void ShowLocation(SearchGeocodingResult result)
        {
            // Coordinates arrive as text and are parsed with the invariant culture, so a point is
            // the decimal separator whatever the user's locale; an unparsable value skips the map
            // move without a message.
            if (!float.TryParse(result.Longitude, NumberStyles.Any, CultureInfo.InvariantCulture, out float longitude))
            {
                return;
            }

            if (!float.TryParse(result.Latitude, NumberStyles.Any, CultureInfo.InvariantCulture, out float latitude))
            {
                return;
            }

            // Builds the camera location from the parsed longitude and latitude; the other
            // arguments are fixed.
            ICameraLocation location = new CameraLocation(longitude, latitude, 0, AltitudeMode.RelativeToGround, 0, 750, 0);
            // The request names the current document as its source and does not activate it.
            ShowLocationActionService.Execute(Session, new ShowLocationActionService.Parameters
            {
                Source = CurrentDocument,
                Location = location,
                Activate = false,
                WasMouseInitiated = true
            });
        }
        #endregion

        public Document CurrentDocument { get; }

        // - INotifyPropertyChanged Members --------------------------------------------------------
        public event PropertyChangedEventHandler PropertyChanged;

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Relays every dependency property change as PropertyChanged with the property's name,
            // so INotifyPropertyChanged listeners hear of GeocodingResults and the other
            // registered properties.
            OnPropertyChanged(e.Property.Name);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

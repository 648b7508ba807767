using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using NLog;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery.Search_Engine;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.Services;
using UiStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;
using XamlStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.XamlStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
	/// <summary>
	/// The find (and replace) pane beside a document viewer: searches the content of one source with
	/// the <see cref="TextSearchEngine"/>, lists the matches and shows the current one in the viewer.
	/// Replacing is left to the viewer through <see cref="RequestReplace"/> and
	/// <see cref="RequestReplaceAll"/>.
	/// </summary>
	public partial class TextSearchDialog : INotifyPropertyChanged
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		// - Private data ---------------------------------------------------------------------------
		private readonly ProjectUiSession Session;

		/// <summary>
		/// Index into Hits of the current match; -1 while there is none.
		/// </summary>
		private int CurrentHitIndex = -1;

		/// <summary>
		/// False once the content changed after the last search, so the next step searches again.
		/// </summary>
		private bool IsSearchValid;

		/// <summary>
		/// Set while the dialog itself moves the current hit, so the change handler does not show it
		/// a second time.
		/// </summary>
		private bool IsSettingCurrentHit;

		// - Constructor ----------------------------------------------------------------------------
		public TextSearchDialog(ProjectUiSession session, Source source)
		{
			Contract.RequiresNotNull(session, nameof(session));

			Session = session;
			Source = source;
			Configuration = new TextSearchConfiguration();
			UiService = session.MainWindow?.UiService;

			// The data context and commands exist before InitializeComponent creates the XAML
			// bindings.
			DataContext = this;
			CreateCommands();
			InitializeComponent();
			TextSearchBox.ToolTip = RENVETIX.ElsaTia.I18N.UiStrings.TextSearchDialog__Enter_Search_Expression〳Colon〵.UiString();
		}

		private void CreateCommands()
		{
			TextSearchCommand = new GenericCommand(TextSearchCommand_Execute);
			PreviousMatchCommand = this.CreatePropertyObserverCommand(StepMatch_CanExecute, (sender, e) => NavigateUp(), subject => subject.Hits);
			NextMatchCommand = this.CreatePropertyObserverCommand(StepMatch_CanExecute, (sender, e) => NavigateDown(), subject => subject.Hits);
			ReplaceCommand = this.CreatePropertyObserverCommand(Replace_CanExecute, (sender, e) => Replace(), subject => subject.CanReplace);
			ReplaceAllCommand = this.CreatePropertyObserverCommand(ReplaceAll_CanExecute, (sender, e) => ReplaceAll(), subject => subject.CanReplace);
			HideTextSearchDialog = new GenericCommand(() => OnHideDialog?.Invoke());
		}

		// - Properties -----------------------------------------------------------------------------

		/// <summary>
		/// The searched source.
		/// </summary>
		public Source Source { get; }

		/// <summary>
		/// Search term, replace term and options, bound by the pane.
		/// </summary>
		public TextSearchConfiguration Configuration { get; }

		/// <summary>
		/// The service that reports to the user; the viewer sets it when the pane is shown.
		/// </summary>
		public IUiService UiService { get; set; }

		public static readonly DependencyProperty IsReplaceAllowedProperty = DependencyProperty.Register(
			nameof(IsReplaceAllowed), typeof(bool), typeof(TextSearchDialog), new PropertyMetadata(false, (d, e) => ((TextSearchDialog)d).UpdateReplaceState()));

		/// <summary>
		/// Whether the viewer can replace text at all (false for read-only content such as PDF).
		/// </summary>
		public bool IsReplaceAllowed
		{
			get => (bool)GetValue(IsReplaceAllowedProperty);
			set => SetValue(IsReplaceAllowedProperty, value);
		}

		public static readonly DependencyProperty IsViewerInEditModeProperty = DependencyProperty.Register(
			nameof(IsViewerInEditMode), typeof(bool), typeof(TextSearchDialog), new PropertyMetadata(false, (d, e) => ((TextSearchDialog)d).UpdateReplaceState()));

		/// <summary>
		/// Whether the viewer is editing its document; replacing needs it.
		/// </summary>
		public bool IsViewerInEditMode
		{
			get => (bool)GetValue(IsViewerInEditModeProperty);
			set => SetValue(IsViewerInEditModeProperty, value);
		}

		public static readonly DependencyProperty IsReplaceVisibleProperty = DependencyProperty.Register(
			nameof(IsReplaceVisible), typeof(bool), typeof(TextSearchDialog), new PropertyMetadata(false));

		/// <summary>
		/// Whether the replace row is shown; see <see cref="EnableReplace"/>.
		/// </summary>
		public bool IsReplaceVisible
		{
			get => (bool)GetValue(IsReplaceVisibleProperty);
			private set => SetValue(IsReplaceVisibleProperty, value);
		}

		/// <summary>
		/// True when replacing is allowed, the viewer edits and the pane shows the replace row.
		/// </summary>
		public bool CanReplace => IsReplaceAllowed && IsViewerInEditMode && IsReplaceVisible;

		public static readonly DependencyProperty HitsProperty = DependencyProperty.Register(
			nameof(Hits), typeof(List<HtmlHit>), typeof(TextSearchDialog), new PropertyMetadata(new List<HtmlHit>()));

		/// <summary>
		/// The matches of the last search. Always replaced as a whole, never edited in place, since
		/// the list box and the observer commands notice only replacement.
		/// </summary>
		public List<HtmlHit> Hits
		{
			get => (List<HtmlHit>)GetValue(HitsProperty);
			private set => SetValue(HitsProperty, value);
		}

		public static readonly DependencyProperty CurrentHitProperty = DependencyProperty.Register(
			nameof(CurrentHit), typeof(HtmlHit), typeof(TextSearchDialog), new PropertyMetadata(null, (d, e) => ((TextSearchDialog)d).CurrentHit_Changed()));

		/// <summary>
		/// The match shown in the viewer; null when there is none.
		/// </summary>
		public HtmlHit CurrentHit
		{
			get => (HtmlHit)GetValue(CurrentHitProperty);
			set => SetValue(CurrentHitProperty, value);
		}

		public static readonly DependencyProperty StatusTextProperty = DependencyProperty.Register(
			nameof(StatusText), typeof(string), typeof(TextSearchDialog), new PropertyMetadata(null));

		/// <summary>
		/// The line under the search box: number of matches, current match, or none found.
		/// </summary>
		public string StatusText
		{
			get => (string)GetValue(StatusTextProperty);
			private set => SetValue(StatusTextProperty, value);
		}

		public GenericCommand TextSearchCommand { get; private set; }
		public PropertyObserverCommand PreviousMatchCommand { get; private set; }
		public PropertyObserverCommand NextMatchCommand { get; private set; }
		public PropertyObserverCommand ReplaceCommand { get; private set; }
		public PropertyObserverCommand ReplaceAllCommand { get; private set; }
		public GenericCommand HideTextSearchDialog { get; private set; }

		// - Events ---------------------------------------------------------------------------------

		/// <summary>
		/// Raised by Escape and the close button. The host decides how to hide the pane.
		/// </summary>
		public event Action OnHideDialog;

		/// <summary>
		/// Asks the viewer to replace the current match, which it holds selected.
		/// </summary>
		public event EventHandler<RequestReplaceEventArgs> RequestReplace;

		/// <summary>
		/// Asks the viewer to replace every match.
		/// </summary>
		public event EventHandler<RequestReplaceEventArgs> RequestReplaceAll;

		// - API ------------------------------------------------------------------------------------

		/// <summary>
		/// Focuses the search box; with <paramref name="performImmediaseSearch"/> the term in it is
		/// searched at once, otherwise the current match (if any) is shown again. (The parameter
		/// keeps the name its callers give it.)
		/// </summary>
		public void ActivateSearchDialog(bool performImmediaseSearch)
		{
			FocusSearchBox();
			if (performImmediaseSearch && !string.IsNullOrEmpty(Configuration.SearchTerm))
			{
				PerformSearch();
			}
			else if (CurrentHit != null)
			{
				ShowCurrentHit();
			}
		}

		/// <summary>
		/// Searches <paramref name="query"/> (typically the selected text) at once.
		/// </summary>
		public void PerformSelectedSearch(bool setFocusOnTextbox, string query)
		{
			Configuration.SearchTerm = query;
			PerformSearch();
			if (setFocusOnTextbox)
			{
				FocusSearchBox();
			}
		}

		/// <summary>
		/// Searches again, after the document changed (for instance after a replace), and keeps the
		/// position in the list as far as it still exists.
		/// </summary>
		public void UpdateSearchResult()
		{
			if (string.IsNullOrEmpty(Configuration.SearchTerm))
			{
				return;
			}
			var index = CurrentHitIndex;
			var hits = Search();
			SetHits(hits, hits.Count == 0 ? -1 : Math.Min(Math.Max(index, 0), hits.Count - 1), show: false);
		}

		/// <summary>
		/// Shows or hides the replace row (only where replacing is allowed); the viewer calls it when
		/// its edit mode changes while the pane is open.
		/// </summary>
		public void EnableReplace(bool enable)
		{
			IsReplaceVisible = enable && IsReplaceAllowed;
			OnPropertyChanged(nameof(CanReplace));
		}

		/// <summary>
		/// The viewer's selection changed: the status shows whether the current match is still the
		/// selected text.
		/// </summary>
		public void OnSelectionChanged()
		{
			UpdateStatusText();
		}

		/// <summary>
		/// The document's content changed: the matches are out of date and the next step searches
		/// again.
		/// </summary>
		public void InvalidateSearch()
		{
			IsSearchValid = false;
		}

		// - Search ---------------------------------------------------------------------------------

		private void TextSearchCommand_Execute()
		{
			PerformSearch();
		}

		private void PerformSearch()
		{
			if (string.IsNullOrEmpty(Configuration.SearchTerm))
			{
				return;
			}
			var hits = Search();
			SetHits(hits, hits.Count > 0 ? 0 : -1, show: true);
			if (hits.Count > 0)
			{
				HitListView.Focus();
			}
		}

		/// <summary>
		/// Searches the source's content; an invalid expression is reported and gives no matches.
		/// </summary>
		private List<HtmlHit> Search()
		{
			IsSearchValid = true;
			var medium = Source?.Medium;
			if (medium == null)
			{
				return new List<HtmlHit>();
			}
			try
			{
				return new TextSearchEngine(Session, Configuration).Search(Source, medium) ?? new List<HtmlHit>();
			}
			catch (ArgumentException ex)
			{
				Log.Warn(ex, "Text search failed");
				UiService?.Warn(ex.Message.UiString(), UiStrings.TextSearchDialog__PerformSearch__this_StatusText3.UiString());
				return new List<HtmlHit>();
			}
		}

		private void SetHits(List<HtmlHit> hits, int index, bool show)
		{
			IsSettingCurrentHit = true;
			try
			{
				Hits = hits;
				CurrentHitIndex = index;
				CurrentHit = index >= 0 ? hits[index] : null;
			}
			finally
			{
				IsSettingCurrentHit = false;
			}
			if (show && CurrentHit != null)
			{
				ShowCurrentHit();
			}
			UpdateStatusText();
		}

		private void CurrentHit_Changed()
		{
			if (IsSettingCurrentHit)
			{
				return;
			}
			// A row picked in the list becomes the current match.
			CurrentHitIndex = CurrentHit == null ? -1 : Hits.IndexOf(CurrentHit);
			if (CurrentHit != null)
			{
				ShowCurrentHit();
			}
			UpdateStatusText();
		}

		private void StepMatch_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = Hits?.Count > 0;
		}

		private void NavigateUp()
		{
			Step(-1);
		}

		private void NavigateDown()
		{
			Step(+1);
		}

		/// <summary>
		/// Moves to the previous or next match, wrapping at both ends; after a content change the
		/// search runs again first.
		/// </summary>
		private void Step(int direction)
		{
			if (!IsSearchValid && !string.IsNullOrEmpty(Configuration.SearchTerm))
			{
				var index = CurrentHitIndex;
				var hits = Search();
				SetHits(hits, hits.Count == 0 ? -1 : Math.Min(Math.Max(index, 0), hits.Count - 1), show: false);
			}
			if (Hits == null || Hits.Count == 0)
			{
				return;
			}
			var next = CurrentHitIndex < 0 ? 0 : (CurrentHitIndex + direction + Hits.Count) % Hits.Count;
			SetHits(Hits, next, show: true);
		}

		/// <summary>
		/// Shows the current match in the viewer that holds the pane, or through the show-location
		/// service when the pane stands elsewhere.
		/// </summary>
		private void ShowCurrentHit()
		{
			var hit = CurrentHit;
			if (hit?.Location == null)
			{
				return;
			}
			if (FindHost()?.DocumentViewer is ITextMatchViewer matchViewer)
			{
				matchViewer.ShowTextMatch(hit.Location);
			}
			else
			{
				ShowLocationActionService.Execute(Session, new ShowLocationActionService.Parameters
				{
					Source = Source,
					Location = hit.Location,
					Activate = false,
					UiService = UiService
				});
			}
			UpdateStatusText();
		}

		private DocumentViewerHost FindHost()
		{
			DependencyObject current = this;
			while (current != null && current is not DocumentViewerHost)
			{
				current = VisualTreeHelper.GetParent(current) ?? LogicalTreeHelper.GetParent(current);
			}
			return current as DocumentViewerHost;
		}

		private void UpdateStatusText()
		{
			if (Hits == null || Hits.Count == 0)
			{
				StatusText = IsSearchValid ? XamlStrings.TextSearchDialog__UserControl__Grid__Label : null;
			}
			else if (CurrentHitIndex < 0)
			{
				StatusText = string.Format(UiStrings.TextSearchDialog__PerformSearch__this_StatusText.UiString(), Hits.Count);
			}
			else
			{
				StatusText = string.Format(UiStrings.TextSearchDialog__ShowCurrentHit__this_StatusText.UiString(), CurrentHitIndex + 1, Hits.Count);
			}
		}

		// - Replace --------------------------------------------------------------------------------

		/// <summary>
		/// The replace row shows while the viewer edits a document that may be changed.
		/// </summary>
		private void UpdateReplaceState()
		{
			IsReplaceVisible = IsReplaceAllowed && IsViewerInEditMode;
			OnPropertyChanged(nameof(CanReplace));
		}

		private void Replace_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = CanReplace && CurrentHit != null;
		}

		private void ReplaceAll_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = CanReplace && Hits?.Count > 0;
		}

		private void Replace()
		{
			if (CurrentHit == null)
			{
				return;
			}
			// The viewer replaces its selection, so the current match is shown (selected) first.
			ShowCurrentHit();
			RequestReplace?.Invoke(this, new RequestReplaceEventArgs(Configuration.ReplaceTerm, new List<HtmlHit> { CurrentHit }));
			InvalidateSearch();
		}

		private void ReplaceAll()
		{
			if (Hits == null || Hits.Count == 0)
			{
				return;
			}
			RequestReplaceAll?.Invoke(this, new RequestReplaceEventArgs(Configuration.ReplaceTerm, Hits));
			InvalidateSearch();
		}

		// - Event handlers -------------------------------------------------------------------------

		private void HitList_KeyDown(object sender, KeyEventArgs e)
		{
			// Up and Down step through the matches with wrapping; the list box does not move its
			// selection itself.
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

		private void FocusSearchBox()
		{
			TextSearchBox.Focus();
			TextSearchBox.SelectAll();
		}

		// - INotifyPropertyChanged Members --------------------------------------------------------
		public event PropertyChangedEventHandler PropertyChanged;

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			// Every dependency-property change is forwarded as PropertyChanged under its registered
			// name, which is how the observer commands see Hits change.
			OnPropertyChanged(e.Property.Name);
		}

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}

/*
 * Runs the regular-expression page of the retrieval wizard. It highlights matches live in a sample
 * rich-text box and, on Continue, runs the search over the configured content. Editing SearchTerm
 * or the case option re-checks the pattern, enables or disables Continue, and repaints match
 * backgrounds. PopulateRegEx must run first, because it stores the RichTextBox that all
 * highlighting, clipboard and drag-drop code uses. ExecuteQuery writes the matches and search
 * descriptions into the shared Configuration, which the hits page reads after navigation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using Application = System.Windows.Application;
using Brushes = System.Windows.Media.Brushes;
using TextRange = System.Windows.Documents.TextRange;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
   /// <summary>
   /// Wizard page whose values are dependency properties so the view can bind to them; the page
   /// moves on to Hits and back to Scope.
   /// </summary>
   public class RegexSearchViewModel : BasePageViewModel, IItemWithHelp
   {
      #region Fields

      /// <summary>
      /// Test-text editor supplied by PopulateRegEx; every method that highlights or edits test
      /// text uses it and needs it set.
      /// </summary>
      private RichTextBox RTFTextBox;
      /// <summary>
      /// Context used for the real search; only Quotation, Paragraph, Sentence and Word are told
      /// apart by the code here.
      /// </summary>
      private RetrievalContextType SelectedRetrievalContextType;
      /// <summary>
      /// Set while OnPaste runs its own Paste call, so the pasting event that call raises is
      /// ignored.
      /// </summary>
      private bool IsPasteiung;
      /// <summary>
      /// Match highlight; this default and the one below give way to theme brushes in
      /// DefineRegExColors.
      /// </summary>
      private SolidColorBrush RegExHighligtBrush = new SolidColorBrush(Color.FromRgb(252, 247, 182));
      private SolidColorBrush RegExBackgroundBrush = new SolidColorBrush(Colors.White);

      #endregion

      public RegexSearchViewModel(RetrievalToolWizard wizard)
         : base(wizard)
      {
         // Continue stays off until a non-empty, parseable pattern is entered.
         CanNavigateToNextPage = false;
         SearchTermDescription = new StackPanel();
         // Document scope has no quotations, so it starts on Paragraph; any other scope starts on
         // Quotation.
         SelectedRetrievalContextType = Configuration.IsDocumentScope ? RetrievalContextType.Paragraph : RetrievalContextType.Quotation;
         DefineRegExColors();
      }

      #region Overrides

      protected override void CreateCommands()
      {
         base.CreateCommands();

         ClearSearchTermCommand = new GenericCommand(ClearSearchTerm_Execute);
         CutCommand = new GenericCommand(CutCommand_Execute);
         PasteCommand = new GenericCommand(PasteCommand_Execute);
         CopyCommand = new GenericCommand(CopyCommand_Execute);
      }
      
      /// <summary>
      /// Uses the theme's brushes when the named resources are SolidColorBrush instances, otherwise
      /// keeps the hard-coded yellow highlight and white background.
      /// </summary>
      private void DefineRegExColors()
      {
         RegExHighligtBrush = new SolidColorBrush(Color.FromRgb(252, 247, 182));
         object regexHighlightResource = Application.Current.FindResource("WarmHighlightBrush".NlsNeutral());
         if (regexHighlightResource != null && regexHighlightResource is SolidColorBrush)
            RegExHighligtBrush = (SolidColorBrush)regexHighlightResource;

         RegExBackgroundBrush = new SolidColorBrush(Colors.White);
         object regexBackgroundResource = Application.Current.FindResource("DefaultBackgroundBrush".NlsNeutral());
         if (regexBackgroundResource != null && regexBackgroundResource is SolidColorBrush)
            RegExBackgroundBrush = (SolidColorBrush)regexBackgroundResource;
      }

      #endregion

      #region Properties

      public RetrievalContextSelector ContextSelector
      {
         get => (RetrievalContextSelector)GetValue(ContextSelectorProperty);
         set => SetValue(ContextSelectorProperty, value);
      }
      public static readonly DependencyProperty ContextSelectorProperty =
         DependencyProperty.Register("ContextSelector", typeof(RetrievalContextSelector), typeof(RegexSearchViewModel), new PropertyMetadata(null));

      public string SearchTerm
      {
         get => (string)GetValue(SearchTermProperty);
         set => SetValue(SearchTermProperty, value);
      }
      public static readonly DependencyProperty SearchTermProperty =
         DependencyProperty.Register("SearchTerm", typeof(string), typeof(RegexSearchViewModel), new PropertyMetadata(string.Empty, SearchTermChanged));

      /// <summary>
      /// Static callback registered with SearchTermProperty; it forwards each change to the
      /// instance method below.
      /// </summary>
      private static void SearchTermChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         ((RegexSearchViewModel)d).SearchTermChanged();
      }

      /// <summary>
      /// An invalid pattern clears every highlight instead of calling MatchRegEx, which would throw
      /// while building the Regex. A valid one repaints matches. RegexNotValid is set first, so the
      /// view can flag the error before the highlighting is redone.
      /// </summary>
      private void SearchTermChanged()
      {
         if (!RegexValid())
         {
            RegexNotValid = true;
            EnableDisableContinueButton();
            ResetMatch();
         }
         else
         {
            RegexNotValid = false;
            EnableDisableContinueButton();
            MatchRegEx();
         }
      }

      public bool IsCaseSensitiveChecked
      {
         get => (bool)GetValue(IsCaseSensitiveCheckedProperty);
         set => SetValue(IsCaseSensitiveCheckedProperty, value);
      }
      public static readonly DependencyProperty IsCaseSensitiveCheckedProperty =
         DependencyProperty.Register("IsCaseSensitiveChecked", typeof(bool), typeof(RegexSearchViewModel), new PropertyMetadata(true, CaseSensitiveChanged));

      /// <summary>
      /// Repaints only when the current pattern parses. An invalid pattern keeps the cleared state
      /// that SearchTermChanged left.
      /// </summary>
      private static void CaseSensitiveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         RegexSearchViewModel model = (RegexSearchViewModel)d;
         if (model.RegexValid())
            model.MatchRegEx();
      }

      public StackPanel SearchTermDescription
      {
         get => (StackPanel)GetValue(SearchTermDescriptionProperty);
         set => SetValue(SearchTermDescriptionProperty, value);
      }
      public static readonly DependencyProperty SearchTermDescriptionProperty =
         DependencyProperty.Register("SearchTermDescription", typeof(StackPanel), typeof(RegexSearchViewModel), new PropertyMetadata(null));

      public TextBlock SearchDescriptionHeader
      {
         get => (TextBlock)GetValue(SearchDescriptionHeaderProperty);
         set => SetValue(SearchDescriptionHeaderProperty, value);
      }
      public static readonly DependencyProperty SearchDescriptionHeaderProperty =
         DependencyProperty.Register("SearchDescriptionHeader", typeof(TextBlock), typeof(RegexSearchViewModel), new PropertyMetadata(null));

      public bool RegexNotValid
      {
         get => (bool)GetValue(RegexNotValidProperty);
         set => SetValue(RegexNotValidProperty, value);
      }
      public bool Canceled { get; set; }

      public static readonly DependencyProperty RegexNotValidProperty =
         DependencyProperty.Register("RegexNotValid", typeof(bool), typeof(RegexSearchViewModel), new PropertyMetadata(false));

      #region Commands

      public GenericCommand ClearSearchTermCommand
      {
         get => (GenericCommand)GetValue(ClearSearchTermCommandProperty);
         set => SetValue(ClearSearchTermCommandProperty, value);
      }

      private void ClearSearchTerm_Execute()
      {
         // Goes through the property, so SearchTermChanged runs and removes the highlights.
         SearchTerm = string.Empty;
      }

      public GenericCommand CutCommand
      {
         get => (GenericCommand)GetValue(CutCommandProperty);
         set => SetValue(CutCommandProperty, value);
      }

      private void CutCommand_Execute()
      {
         // Cutting changes the test text, so matches are repainted; copying below leaves the text
         // as is and needs no repaint.
         RTFTextBox.Cut();
         MatchRegEx();
      }

      public GenericCommand CopyCommand
      {
         get => (GenericCommand)GetValue(CopyCommandProperty);
         set => SetValue(CopyCommandProperty, value);
      }

      private void CopyCommand_Execute()
      {
         RTFTextBox.Copy();
      }

      public GenericCommand PasteCommand
      {
         get => (GenericCommand)GetValue(PasteCommandProperty);
         set => SetValue(PasteCommandProperty, value);
      }

      private void PasteCommand_Execute()
      {
         RTFTextBox.Paste();
         MatchRegEx();
      }

      #endregion

      public static readonly DependencyProperty ClearSearchTermCommandProperty =
         DependencyProperty.Register("ClearSearchTermCommand", typeof(GenericCommand), typeof(RegexSearchViewModel), new PropertyMetadata(null));

      public static readonly DependencyProperty CutCommandProperty =
         DependencyProperty.Register("CutCommand", typeof(GenericCommand), typeof(RegexSearchViewModel), new PropertyMetadata(null));

      public static readonly DependencyProperty CopyCommandProperty =
         DependencyProperty.Register("CopyCommand", typeof(GenericCommand), typeof(RegexSearchViewModel), new PropertyMetadata(null));

      public static readonly DependencyProperty PasteCommandProperty =
         DependencyProperty.Register("PasteCommand", typeof(GenericCommand), typeof(RegexSearchViewModel), new PropertyMetadata(null));

      #endregion

      public override PageKey KeyForNextPage => PageKey.Hits;
      public override PageKey KeyForPreviousPage => PageKey.Scope;
      private void EnableDisableContinueButton()
      {
         // An empty pattern parses as a valid Regex, so the empty check is needed to keep Continue
         // off for a blank field.
         CanNavigateToNextPage = !String.IsNullOrEmpty(SearchTerm) && RegexValid();
      }

      protected override void Continue_Execute()
      {
         // A failed or cancelled query keeps the wizard on this page.
         if (!ExecuteQuery())
            return;

         if (!Canceled)
            base.Continue_Execute();
      }

      /// <summary>
      /// Puts the page back in its constructed state; clearing SearchTerm also runs
      /// SearchTermChanged and clears highlights.
      /// </summary>
      public override void Reset()
      {
         CanNavigateToNextPage = false;
         SearchTermDescription = new StackPanel();
         SelectedRetrievalContextType = Configuration.IsDocumentScope ? RetrievalContextType.Paragraph : RetrievalContextType.Quotation;
         SearchTerm = string.Empty;
      }

      /// <summary>
      /// Re-fits the context to the current scope. In document scope only a Quotation choice is
      /// replaced (by Paragraph), so Sentence or Word survive. Outside document scope the context
      /// is always reset to Quotation. A new selector is built and subscribed on each reload.
      /// </summary>
      public override void Reload()
      {
         if (Configuration.IsDocumentScope)
         {
            if (SelectedRetrievalContextType == RetrievalContextType.Quotation)
               SelectedRetrievalContextType = RetrievalContextType.Paragraph;
         }
         else
         {
            SelectedRetrievalContextType = RetrievalContextType.Quotation;
         }

         ContextSelector = new RetrievalContextSelector(RetrievalCategory.Simple, SelectedRetrievalContextType, global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Find__BracketOpen_menu_BracketClose_.UiString(), UiStrings.Global__〳BracketOpen〵menu〳BracketClose〵_that_contain_the_following〳Colon〵.UiString(), Configuration.IsDocumentScope);
         ContextSelector.RetrievalContextChanged += ContextSelector_RetrievalContextChanged;

         ComputeSearchDescription();
      }

      /// <summary>
      /// A context change only re-evaluates Continue; test-text highlighting does not depend on the
      /// context.
      /// </summary>
      private void ContextSelector_RetrievalContextChanged(RetrievalContextType selectedType)
      {
         SelectedRetrievalContextType = selectedType;
         EnableDisableContinueButton();
      }

      /// <summary>
      /// Runs the search in a cancellable work unit with progress shown. It returns false when the
      /// user cancelled. Quotation and Paragraph both search by paragraph; only Sentence and Word
      /// change the extent, e.g. Word yields ContentExtent.Word.
      /// </summary>
      private bool ExecuteQuery()
      {
         Canceled = false;
         // define and perform query
         RegularExpressionSearchCriterion searchCriterion = new RegularExpressionSearchCriterion(SearchTerm, !IsCaseSensitiveChecked);

         ISearchCriterion criterion = searchCriterion;
         ContentExtent textScope = ContentExtent.Paragraph;

         if (SelectedRetrievalContextType == RetrievalContextType.Sentence)
            textScope = ContentExtent.Sentence;
         if (SelectedRetrievalContextType == RetrievalContextType.Word)
            textScope = ContentExtent.Word;

         TextAnalysisResult result = null;
         bool canceled = false;
         // The work client is attached inside the work unit below, so the search can report
         // progress and see cancellation.
         TextSearchParameter parameters = new TextSearchParameter(textScope, Configuration.ContentList, criterion);

         UiString operationName = Configuration.IsDocumentScope ? UiStrings.Global__Search_Documents.UiString() : UiStrings.Global__Search_Codes.UiString();
         // The lambda sets the outer result and canceled locals, which are read once this call
         // returns.
         Service.ExecuteWorkTransactionless(true, operationName, (wu) =>
         {
            wu.AsyncClient.IsCancelEnabled = true;
            wu.AsyncClient.IsProgressVisible = true;
            parameters.WorkClient = wu.AsyncClient;

            result = SearchService.Execute(parameters);
            // Cancellation is checked after SearchService.Execute returns, and the unit is then
            // rolled back rather than committed.
            if (wu.AsyncClient.IsCanceled)
            {
               canceled = true;
               return WorkUnit.WorkOutcome.Cancel;
            }

            return WorkUnit.WorkOutcome.Commit;
         });

         if (canceled)
            Canceled = true;

         // Brings the wizard window back to the front after the work unit finishes.
         Wizard.BringToTop();

         // An unsuccessful result still replaces earlier matches, with an empty list, so stale
         // hits are not shown.
         if (result.Success)
         {
            Configuration.QueryMatches = CreateMatches(result);
         }
         else
         {
            Configuration.QueryMatches = new List<LocationContext>();
         }

         // HasNewMatches is set on both paths, and the description is rebuilt with the updated
         // Configuration values.
         Configuration.HasNewMatches = true;
         ComputeSearchDescription();

         ReportMetric(textScope, "RegexSearch".NlsNeutral());

         return !canceled;
      }

      /// <summary>
      /// Stores the box, loads a localized RTF sample at 12 pt, then hooks drag-drop and paste
      /// handling. The box must be stored before EnableDragDrop, which returns early while
      /// RTFTextBox is null.
      /// </summary>
      public void PopulateRegEx(RichTextBox box)
      {
         RTFTextBox = box;

         TextRange textRange = new TextRange(RTFTextBox.Document.ContentStart, RTFTextBox.Document.ContentEnd);             

         string sampleText = ApplicationModules.Tools.Properties.Resources.RegExSampleText_en;

         // With no default UI culture set this falls back to "en"; any language not listed below
         // keeps the English sample.
         string lang = CultureInfo.DefaultThreadCurrentUICulture?.TwoLetterISOLanguageName ?? "en".NlsNeutral();
         if (lang == "de")
         {
            sampleText = ApplicationModules.Tools.Properties.Resources.RegExSampleText_de;
         }
         else if (lang == "es")
         {
            sampleText = ApplicationModules.Tools.Properties.Resources.RegExSampleText_es;
         }
         else if (lang == "pt")
         {
            sampleText = ApplicationModules.Tools.Properties.Resources.RegExSampleText_pt;
         }
         else if (lang == "zh")
         {
            sampleText = ApplicationModules.Tools.Properties.Resources.RegExSampleText_zh;
         }

         else if (lang == "fr")
         {
            sampleText = ApplicationModules.Tools.Properties.Resources.RegExSampleText_fr;
         }

         // Dark theme swaps the sample's black text color for the theme text color, so the text
         // stays readable on a dark background.
         if (ColorThemeManager.Current.ColorTheme == ColorThemeOption.Dark)
            sampleText = ReplaceDefaultColor(sampleText);

         MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(sampleText));
         textRange.Load(stream, DataFormats.Rtf);
         // The font size is applied after loading, so it overrides sizes in the RTF; the same 12
         // pt is used in ChangeTestText and ChangeTestRtfText.
         textRange.ApplyPropertyValue(Control.FontSizeProperty, 12.0);

         EnableDragDrop();
         DataObject.AddPastingHandler(box, OnPaste);
      }

      /// <summary>
      /// Replaces the default paste with RichTextBox.Paste plus a repaint, then cancels the
      /// original command so the content is not pasted twice.
      /// </summary>
      private void OnPaste(object sender, DataObjectPastingEventArgs e)
      {
         // The nested Paste call raises the pasting event again; this return stops the handler
         // from re-entering itself.
         if (IsPasteiung)
            return;

         try
         {
            IsPasteiung = true;

            RTFTextBox.Paste();
            MatchRegEx();

            e.CancelCommand();
         }
         finally
         {
            IsPasteiung = false;
         }
      }

      /// <summary>
      /// Clears all backgrounds, then paints each match of SearchTerm in the test text. The pattern
      /// must parse, since the Regex constructor throws otherwise. Matching runs on the plain text
      /// of the document. Each match's index is mapped back to a TextPointer. Matches that can't be
      /// mapped to a start or end position are skipped and stay unhighlighted.
      /// </summary>
      private void MatchRegEx()
      {         
         TextRange textRange = new TextRange(RTFTextBox.Document.ContentStart, RTFTextBox.Document.ContentEnd);

         // remove matches
         textRange.ApplyPropertyValue(TextElement.BackgroundProperty, RegExBackgroundBrush);

         string pattern = SearchTerm;

         string textRangeWithUnboundBreaks = textRange.Text;

         Regex regex = null;

         // The case option here mirrors the one sent to the search criterion in ExecuteQuery.
         if (IsCaseSensitiveChecked)
            regex = new Regex(pattern, RegexOptions.Compiled);
         else
            regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);

         MatchCollection matches = regex.Matches(textRange.Text);

         foreach (Match match in matches)
         {
            string theMatch = textRangeWithUnboundBreaks.Substring(match.Index, match.Length);
            // GetPositionAtOffset counts document symbols, including element boundaries, not
            // characters of the plain text. The start is therefore passed to
            // RichTextExtension.CorrectPosition with the matched string and the case flag.
            TextPointer start = RTFTextBox.Document.ContentStart.GetPositionAtOffset(match.Index, LogicalDirection.Forward);

            start = RichTextExtension.CorrectPosition(start, theMatch, IsCaseSensitiveChecked);

            if (start == null)
               continue;

            // The end is counted from the corrected start, so the highlight covers match.Length
            // symbols from there.
            TextPointer end = start.GetPositionAtOffset(match.Length, LogicalDirection.Forward);

            if (end == null)
               continue;

            TextRange matchedTextRange = new TextRange(start, end);
            matchedTextRange.ApplyPropertyValue(TextElement.BackgroundProperty, RegExHighligtBrush);
         }
      }

      /// <summary>
      /// Clears every highlight without running the pattern; used when SearchTerm does not parse.
      /// </summary>
      private void ResetMatch()
      {
         TextRange textRange = new TextRange(RTFTextBox.Document.ContentStart, RTFTextBox.Document.ContentEnd);
         textRange.ApplyPropertyValue(TextElement.BackgroundProperty, RegExBackgroundBrush);
      }

      private void EnableDragDrop()
      {
         if (RTFTextBox == null)
            return;

         // The final true argument makes the handlers run even when the RichTextBox has already
         // handled the drag events itself.
         RTFTextBox.AddHandler(UIElement.DragEnterEvent, new DragEventHandler(MatchTestTextBlock_DragEnter), true);
         RTFTextBox.AddHandler(UIElement.DragOverEvent, new DragEventHandler(MatchTestTextBlock_DragOver), true);
         RTFTextBox.AddHandler(UIElement.DropEvent, new DragEventHandler(MatchTestTextBlock_Drop), true);
      }

      /// <summary>
      /// Only the first dropped file is used. A .txt file replaces the test text as plain text, and
      /// a .rtf file is loaded as RTF. The extension is lower-cased first, so ".TXT" also counts.
      /// Empty files, other extensions and non-file data end with Effects set to None.
      /// </summary>
      private void MatchTestTextBlock_Drop(object sender, DragEventArgs e)
      {
         if (e.Data.GetDataPresent(DataFormats.FileDrop))
         {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            if (files.Length == 0)
            {
               return;
            }

            var filePath = files.FirstOrDefault();
            var content = FileHelper.ReadAllText(filePath);

            if (!string.IsNullOrEmpty(content))
            {
               string extension = Path.GetExtension(filePath).ToLower();

               if (extension == ".txt".NlsNeutral())
               {
                  this.ChangeTestText(content);
                  e.Effects = DragDropEffects.Copy;
                  e.Handled = true;
                  return;
               }

               if (extension == ".rtf".NlsNeutral())
               {
                  this.ChangeTestRtfText(content);
                  e.Effects = DragDropEffects.Copy;
                  e.Handled = true;
                  return;
               }
            }
         }

         e.Effects = DragDropEffects.None;
         e.Handled = true;
         return;
      }

      private void MatchTestTextBlock_DragOver(object sender, DragEventArgs e)
      {
         e.Effects = AcceptsDrag(e);
         e.Handled = true;
      }

      private void MatchTestTextBlock_DragEnter(object sender, DragEventArgs e)
      {
         e.Effects = AcceptsDrag(e);
         e.Handled = true;
      }

      /// <summary>
      /// Shared by DragEnter and DragOver: text data and a first file ending in .txt or .rtf show
      /// the copy cursor, anything else shows none.
      /// </summary>
      private DragDropEffects AcceptsDrag(DragEventArgs e)
      {
         if (e.Data.GetDataPresent(DataFormats.Text) || e.Data.GetDataPresent(DataFormats.UnicodeText))
            return DragDropEffects.Copy;

         if (e.Data.GetDataPresent(DataFormats.FileDrop))
         {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // Only the first path is checked, matching the Drop handler, which also reads only the
            // first file.
            if (files.Any())
            {
               var filePath = files.FirstOrDefault();
               if (!string.IsNullOrEmpty(filePath))
               {
                  string extension = Path.GetExtension(filePath).ToLower();
                  if (extension == ".txt".NlsNeutral() || extension == ".rtf".NlsNeutral())
                  {
                     return DragDropEffects.Copy;
                  }
               }
            }
         }

         return DragDropEffects.None;
      }

      /// <summary>
      /// Replaces the whole test document with one paragraph of plain text, sets the font size, and
      /// repaints matches.
      /// </summary>
      public void ChangeTestText(string regexText)
      {
         RTFTextBox.Document.Blocks.Clear();
         RTFTextBox.Document.Blocks.Add(new Paragraph(new Run(regexText)));
         var textRange = new TextRange(RTFTextBox.Document.ContentStart, RTFTextBox.Document.ContentEnd);
         textRange.ApplyPropertyValue(Control.FontSizeProperty, 12.0);
         MatchRegEx();         
      }

      /// <summary>
      /// The blocks are cleared before the range is taken, so the RTF load fills an empty document.
      /// The string is encoded as UTF-8 bytes, the same way PopulateRegEx loads its sample.
      /// </summary>
      public void ChangeTestRtfText(string rtfText)
      {
         RTFTextBox.Document.Blocks.Clear();
         var textRange = new TextRange(RTFTextBox.Document.ContentStart, RTFTextBox.Document.ContentEnd);
         MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(rtfText));
         textRange.Load(stream, DataFormats.Rtf);
         textRange.ApplyPropertyValue(Control.FontSizeProperty, 12.0);
         MatchRegEx();
      }

      private void ComputeSearchDescription()
      {
         // Uses the current SearchTerm, context and Configuration.NumberOfHits. When called from
         // ExecuteQuery, this reflects the count after the new search.
         SearchDescriptionBuilder builder = new SearchDescriptionBuilder(SearchDescriptionTargetType.ExpertSearchResult, SearchTerm, SelectedRetrievalContextType, Configuration.NumberOfHits);
         Configuration.SearchContentDescription = builder.BuildContentDescription();
         Configuration.SearchTermDescription = builder.BuildSearchDescription();
      }

      /// <summary>
      /// Parsing is the only check: any exception from the constructor means invalid. No options
      /// are given, so the case setting never affects validity.
      /// </summary>
      private bool RegexValid()
      {
         try
         {
            new Regex(SearchTerm);
            return true;
         }
         catch (Exception)
         {
            return false;
         }
      }

      private bool IsDarkMode
      {
         get
         {
            ColorThemeOption theme;
            if (Enum.TryParse(RegistryHelper.ColorTheme, true, out theme) && theme == ColorThemeOption.Dark)
               return true;

            return false;
         }
      }

      /// <summary>
      /// Rewrites every RTF color entry of pure black to the theme text color, or to (64,64,64)
      /// when DefaulTextColor is not in the resources. For example, with (64,64,64),
      /// "\red0\green0\blue0;" becomes "\red64\green64\blue64;". Other colors in the table are left
      /// untouched.
      /// </summary>
      private string ReplaceDefaultColor(string rtfData)
      {
         Color textColor = Color.FromArgb(255, 64, 64, 64);
         if (Application.Current.Resources.Contains("DefaulTextColor".NlsNeutral()))
            textColor = (Color)Application.Current.Resources["DefaulTextColor".NlsNeutral()];

         var red = textColor.R.ToString();
         var green = textColor.G.ToString();
         var blue = textColor.B.ToString();
         var colorStr = "\\red{0}\\green{1}\\blue{2};".NlsNeutral();
         colorStr = String.Format(colorStr, red, green, blue);
         return rtfData.Replace("\\red0\\green0\\blue0;".NlsNeutral(), colorStr);
      }

      string IItemWithHelp.GetHelpTopic()
      {
         return HelpIdHelper.RetrievalTool_RegexSearchPageId;
      }
   }
}

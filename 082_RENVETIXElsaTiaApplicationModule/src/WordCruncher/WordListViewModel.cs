/*
 * Backs the word-list tab of the word cruncher: it shows the processor's DataTable as WordTable in
 * a data grid, tracks which words are selected, and runs copy, hide, stop/go list, search and
 * Excel export actions on that selection. The view hands over its grid through SetupWordList,
 * calls CreateColumns while the grid auto-generates columns, and reports selection changes through
 * DataGid_SelectionChanged. Two private flags, set by ShowDetails and ShowPercent, decide which
 * columns are visible. The same visibility rules run when a column is generated and again later
 * through UpdateVisibility for columns that already exist. Columns are told apart only by name:
 * "percent", names starting with "e" and names starting with "p".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Cloud;
using RENVETIX.ElsaTia.Common.Events;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using Word = RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.WordCloud.Control;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;
using static RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    /// <summary>
    /// Uses dependency properties and also raises INotifyPropertyChanged itself;
    /// DataGid_SelectionChanged raises PropertyChanged for SelectedWords right after assigning the
    /// dependency property.
    /// </summary>
    public class WordListViewModel : WordCruncherViewModel, IWordCruncherSubControl, System.ComponentModel.INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Registered by the string "WordTable", which has to match the CLR property name below;
        /// defaults to null until a processor table or an empty flush table is assigned.
        /// </summary>
        public static readonly DependencyProperty WordTableProperty
            = DependencyProperty.Register("WordTable", typeof(DataTable), typeof(WordListViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Stays 0 until ShowPercent sets it to 3 or 4.
        /// </summary>
        public static readonly DependencyProperty FrozenColumnsProperty
            = DependencyProperty.Register(nameof(FrozenColumns), typeof(int), typeof(WordListViewModel), new PropertyMetadata(0));

        /// <summary>
        /// Defaults to null; the constructor swaps in an empty list, so the Count checks in the
        /// command handlers always have a list to read.
        /// </summary>
        public static readonly DependencyProperty SelectedWordsProperty
            = DependencyProperty.Register("SelectedWords", typeof(List<string>), typeof(WordListViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Set only by SetupWordList; while it is null, UpdateVisibility returns without touching
        /// any column.
        /// </summary>
        public SortingAwareDataGrid WordList { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Used in the export metadata and parameters, and to choose the width of the detail count
        /// columns.
        /// </summary>
        public ScopeClassification CurrentScopeClassification { get; set; }

        /// <summary>
        /// Both flags start false, so percent and detail columns begin hidden until ShowPercent or
        /// ShowDetails turns them on.
        /// </summary>
        private bool IsShowPercentChecked;
        private bool IsShowDetailsChecked;

        #endregion

        #region Construction

        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        public WordListViewModel(ProjectUiSession session, IUiService service, WordCrunchingProcessor processor)
            : base(session, service, processor)
        {
            // Replaces the DefaultCutCopyPasteCommand that CopyCommand's initializer assigns with
            // an observer command tied to SelectedWords.
            this.CreateCommands();
            this.SelectedWords = new List<string>();
        }

        /// <summary>
        /// Call this before ShowDetails or ShowPercent if their changes should reach columns that
        /// already exist.
        /// </summary>
        public void SetupWordList(WordListView view)
        {
            WordList = view.WordListControl;
        }

        #endregion

        #region Accessible and overwritten members

        public DataTable WordTable
        {
            get => (DataTable)GetValue(WordTableProperty);
            set => SetValue(WordTableProperty, value);
        }

        public int FrozenColumns
        {
            get => (int)GetValue(FrozenColumnsProperty);
            set => SetValue(FrozenColumnsProperty, value);
        }

        public ICommand CopyCommand { get; protected set; } = new DefaultCutCopyPasteCommand();

        public List<string> SelectedWords
        {
            get => (List<string>)GetValue(SelectedWordsProperty);
            set => SetValue(SelectedWordsProperty, value);
        }

        /// <summary>
        /// Returns an empty array when there is no selection list or no current word list.
        /// Otherwise it keeps the Words entries whose Text exactly matches a selected string, using
        /// case-sensitive List.Contains. It expands each entry with GetStopGoWords, removes
        /// duplicates through a HashSet, and drops null or empty strings. Example: two entries that
        /// yield {"a","b"} and {"b",""} give the array {"a","b"}, in HashSet order.
        /// </summary>
        protected override string[] GetWordsForStopGoList()
        {
            if (this.SelectedWords == null || this.CurrentWordList == null)
            {
                return new string[] { };
            }

            var stopGoItems = this.Words
                .Where(ci => this.SelectedWords.Contains(ci.Text)).ToList();

            if (stopGoItems.Any())
            {
                var stopGoWords = new HashSet<string>();
                foreach (var stopGoItem in stopGoItems)
                {
                    stopGoWords.AddRange(GetStopGoWords(stopGoItem));
                }

                return stopGoWords.Where(w => !String.IsNullOrEmpty(w)).ToArray();
            }

            return new string[] { };
        }

        public override void UpdateWordCruncherControl()
        {
            // Without a processor the grid is flushed to an empty table, so rows from an earlier
            // processor are not left on screen.
            var proc = this.Processor;
            if (proc == null)
            {
                this.FlushWordCruncherControl();
                return;
            }

            this.WordTable = proc.WordTable;
        }

        public override void FlushWordCruncherControl()
        {
            // Assigns an empty table instead of null, so the grid stays bound to a table that has
            // no rows.
            this.WordTable = new DataTable();
        }

        /// <summary>
        /// Export flow: the parameter dialog returns null when nothing should be exported.
        /// Otherwise metadata is attached, a file name is asked for starting in the last reporting
        /// folder, a changed folder is remembered, and the export runs as a work unit. Afterwards
        /// the file is opened in Excel on success, or the error is reported.
        /// </summary>
        public override void Save(string title)
        {
            var proc = this.Processor;
            if (proc == null)
            {
                return;
            }

            var excelParameters = WordCruncherDialog.GetWordCruncherParameters(proc, this.UiService);
            if (excelParameters != null)
            {
                var metaData = new ExcelExportMetaData();
                metaData.ApplicationType = ApplicationType.WordCruncher;
                metaData.Project = this.Session.Project;
                metaData.Classification = this.CurrentScopeClassification;
                metaData.Creator = this.Session.CurrentUser;
                metaData.CreationDate = DateTime.Now;
                metaData.Title = WordListViewModel__Word_List_Report.UiString();
                excelParameters.MetaData = metaData;
                excelParameters.ReportName = title;
                excelParameters.Classification = this.CurrentScopeClassification;

                var initialFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(this.Session.ApplicationSession,
                    LastUsedFolderUtility.DOMAIN_REPORTING, false);

                var filename = this.UiService.AskForSaveFileName(new SaveFilenNameParameters()
                {
                    DefaultDirectory = initialFolder,
                    EntityName = title,
                    DefaultExtension = "xlsx".NlsNeutral()
                });

                // An empty name means the save dialog was dismissed, so nothing is written.
                if (string.IsNullOrEmpty(filename))
                {
                    return;
                }

                var pickedDirectory = Path.GetDirectoryName(filename);
                // The case-insensitive comparison means only a real change of directory overwrites
                // the stored reporting folder.
                if (!initialFolder.Equals(pickedDirectory,StringComparison.InvariantCultureIgnoreCase))
                {
                    // Save the latest folder as DefaultDirectory
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(this.Session.ApplicationSession,
                        LastUsedFolderUtility.DOMAIN_REPORTING, pickedDirectory);
                }

                excelParameters.ExcelFileName = filename;
                // Captured by the work lambda, written inside it and read after
                // ExecuteWorkTransactionless returns.
                RENVETIXExcelWriterResult excelWriterResult = null;
                this.UiService.ExecuteWorkTransactionless(false,
                    WordListViewModel__Word_List_Export.UiString(),
                    WordListViewModel__Word_List_Export_Completed.UiString(),
                    WordListViewModel__Word_List_Export_Cancelled.UiString(),
                    WordListViewModel__Word_List_Export_Failed.UiString(),
                    workUnit =>
                    {
                        // Any exception becomes a result carrying the file name and the exception.
                        // The lambda then returns Error instead of throwing, and the code after
                        // the call can report the failure through ReportExportError.
                        try
                        {
                            var wordListExcelExport = new WordListExcelExport(excelParameters, proc);
                            wordListExcelExport.ExportToExcel(this.UiService);
                            excelWriterResult = wordListExcelExport.Result;
                        }
                        catch (Exception ex)
                        {
                            excelWriterResult = new RENVETIXExcelWriterResult(filename, ex);
                        }

                        return excelWriterResult.Result == ResultType.Completed ? WorkUnit.WorkOutcome.Completed : WorkUnit.WorkOutcome.Error;
                    });

                if (excelWriterResult.Result == ResultType.Completed)
                {
                    // OpenExcel returning false leads to a message that gives the saved file's
                    // path, so the user can still find the export.
                    if (!String.IsNullOrEmpty(filename) && !Internal.ExcelHelper.OpenExcel(filename, this.Session))
                    {
                        this.UiService.Inform(Global__Open_Word_List.UiString(),
                            string.Format(WordListViewModel__Failed_to_open_table_in_Excel〳Period〵〳Newline〵The_file_is_located, filename).UiString());
                    }
                }
                else if (excelWriterResult.HasError)
                {
                    // Reached only when the result is not Completed and flags an error; a result
                    // that is neither shows nothing here.
                    Internal.ExcelHelper.ReportExportError(excelWriterResult, this.UiService);
                }
            }
        }

        private void CreateCommands()
        {
            // The command's enabled state and action both depend on SelectedWords, which is the
            // property passed as the one to observe.
            this.CopyCommand = this.CreatePropertyObserverCommand<WordListViewModel>(ScopeCanExecute, ScopeExecute,
                subject => subject.SelectedWords);
        }

        private void ScopeExecute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // Copies the display names from GetAllNames, so the clipboard receives each matching
            // entry's own Text casing, sorted.
            if (this.SelectedWords.Count > 0)
            {
                this.CopyToClipboard(GetAllNames());
            }
        }

        private void ScopeCanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = this.SelectedWords.Count > 0;
        }

        /// <summary>
        /// Builds a new menu on every call, so the enabled state of each item reflects
        /// CurrentWordList and GoLists at that moment. The go-list submenu is added only when at
        /// least one go list exists.
        /// </summary>
        public ContextMenu CreateContextMenu()
        {
            var contextMenu = new ContextMenu();
            var menuItem = new MenuItem();
            menuItem.Header = WordListViewModel__Hide_from_List.UiString();
            menuItem.Icon = IconLoader.GetImage(RENVETIX.ElsaTia.UI.Resources.Size.Small, "UI/Common/Delete".NlsNeutral());
            menuItem.Click += RemoveFromList_Clicked;
            contextMenu.Items.Add(menuItem);

            menuItem = new MenuItem();
            menuItem.Header = Global__Add_to_Stop_List.UiString();
            menuItem.Click += AddToStopList_Clicked;
            // Adding to the stop list is enabled only when a current word list exists and it is a
            // stop list.
            menuItem.IsEnabled = this.CurrentWordList != null && this.CurrentWordList.ListType == WordListType.Stop;
            contextMenu.Items.Add(menuItem);

            if (this.GoLists.Count > 0)
            {
                var goListMenu = new MenuItem();
                goListMenu.Header = Global__Add_to_Go_List.UiString();
                foreach (var goList in this.GoLists)
                {
                    menuItem = new MenuItem();
                    // The header text doubles as the lookup key in AddToGoList_Clicked, so two go
                    // lists with the same name both resolve to the first one.
                    menuItem.Header = goList.Name;
                    if (!menuItem.IsEnabled)
                    {
                        ((FrameworkElement)menuItem).ToolTip = WordListViewModel__You_cannot_add_words_to_a_go_list_when.UiString();
                    }
                    menuItem.Click += AddToGoList_Clicked;
                    goListMenu.Items.Add(menuItem);
                }
                contextMenu.Items.Add(goListMenu);
            }

            contextMenu.Items.Add(new Separator());

            menuItem = new MenuItem();
            menuItem.Header = Global__Copy_to_Clipboard.UiString();
            menuItem.Icon = IconLoader.GetImage(RENVETIX.ElsaTia.UI.Resources.Size.Small, "UI/Common/Copy".NlsNeutral());
            menuItem.Click += CopyToClipboard_Clicked;
            contextMenu.Items.Add(menuItem);

            contextMenu.Items.Add(new Separator());

            menuItem = new MenuItem();
            menuItem.Header = Global__Search_in_Context.UiString();
            menuItem.Icon = IconLoader.GetImage(RENVETIX.ElsaTia.UI.Resources.Size.Small, "UI/Common/Search".NlsNeutral());
            menuItem.Click += SearchForTerms_Clicked;
            contextMenu.Items.Add(menuItem);

            return contextMenu;
        }

        /// <summary>
        /// Removes the selection both from the processor and from the visible table, so the grid
        /// updates without a reload. In lemma mode a selected text that matches a LemmaWord is
        /// expanded to the texts of its member words for the processor. Example: "go" as a lemma
        /// over "go" and "went" sends ["go","went"] to RemoveWords and removes the table row "go".
        /// </summary>
        private void RemoveFromList_Clicked(object sender, RoutedEventArgs e)
        {
            var processor = this.Processor;
            if (processor == null)
            {
                return;
            }

            var words = new List<string>();
            if (this.UseLemma)
            {
                foreach (var word in this.SelectedWords)
                {
                    if (this.Words.FirstOrDefault(w => w.Text == word) is LemmaWord lemmaWord)
                    {
                        foreach (var w in lemmaWord.Words)
                        {
                            words.Add(w.Text);
                        }
                    }
                    else
                    {
                        words.Add(word);
                    }
                }
            }
            else
            {
                words.AddRange(this.SelectedWords);
            }

            processor.RemoveWords(words.ToArray());

            // Rows are collected first and removed afterwards, because removing from
            // DataRowCollection while a foreach is enumerating it throws
            // InvalidOperationException.
            var toRemove = new List<DataRow>();
            foreach (DataRow dr in this.WordTable.Rows)
            {
                // The first cell holds the word text; rows with no cells or a non-string first
                // cell are never removed.
                if (dr.ItemArray.Length != 0
                    && dr.ItemArray[0] is string)
                {
                    if (this.SelectedWords.Contains((string)dr.ItemArray[0]))
                    {
                        toRemove.Add(dr);
                    }
                }
            }

            foreach (var dataRowRemove in toRemove)
            {
                this.WordTable.Rows.Remove(dataRowRemove);
            }
        }

        public void ShowDetails(bool isShowDetailsChecked)
        {
            // Stores the flag and reapplies visibility to the columns that already exist.
            this.IsShowDetailsChecked = isShowDetailsChecked;
            this.UpdateVisibility();
        }

        /// <summary>
        /// Showing the percent column freezes one extra column, 4 instead of 3, so that column
        /// stays in view while the grid scrolls sideways.
        /// </summary>
        public void ShowPercent(bool isShowPercentChecked)
        {
            this.IsShowPercentChecked = isShowPercentChecked;
            if (isShowPercentChecked)
            {
                this.FrozenColumns = 4;
            }
            else
            {
                this.FrozenColumns = 3;
            }
            this.UpdateVisibility();
        }

        public void CreateColumns(DataGridAutoGeneratingColumnEventArgs e)
        {
            e.Column.Header = this.WordTable.Columns[e.PropertyName].Caption;
            if (e.Column is DataGridTextColumn textColumn)
            {
                textColumn.Width = DataGridLength.Auto;

                if (e.PropertyType == typeof(decimal))
                {
                    // Decimal cells show two decimal places, so 12.3456 displays as "12.35", in a
                    // fixed 48-unit-wide column.
                    textColumn.Binding.StringFormat = "F2".NlsNeutral();
                    textColumn.Width = 48;
                    textColumn.MinWidth = 48;
                }
                else if (e.PropertyType == typeof(int))
                {
                    textColumn.MinWidth = 48;
                }

                if (e.PropertyName == "percent".NlsNeutral())
                {
                    if (this.IsShowPercentChecked)
                    {
                        textColumn.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        textColumn.Visibility = Visibility.Hidden;
                    }
                }

                // Detail count columns are narrow (48) for quotation scope and wider (120, min 60)
                // for every other scope, and visible only while details are shown.
                if (this.IsDetailsCountColumn(e.PropertyName))
                {
                    if (this.CurrentScopeClassification == ScopeClassification.Quotation)
                    {
                        textColumn.Width = 48;
                        textColumn.MinWidth = 48;
                    }
                    else
                    {
                        textColumn.Width = 120;
                        textColumn.MinWidth = 60;
                    }                    

                    if (this.IsShowDetailsChecked)
                    {
                        textColumn.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        textColumn.Visibility = Visibility.Hidden;
                    }
                }

                if (this.IsPercentDetailColumn(e.PropertyName))
                {
                    // A per-detail percent column needs both flags, because it belongs to the
                    // details and is itself a percent value.
                    if (this.IsShowDetailsChecked && this.IsShowPercentChecked)
                    {
                        textColumn.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        textColumn.Visibility = Visibility.Hidden;
                    }
                }
            }
        }

        public void DataGid_SelectionChanged(List<string> items)
        {
            // Replaces the list instance instead of changing the old one, then raises
            // PropertyChanged so listeners of the INotifyPropertyChanged event see the new
            // selection.
            this.SelectedWords = items;
            this.OnPropertyChanged("SelectedWords");
        }

        private void SearchForTerms_Clicked(object sender, RoutedEventArgs e)
        {
            // With nothing selected there is nothing to search. Otherwise GetAllWords expands each
            // entry to its word contents.
            if (SelectedWords == null || SelectedWords.Count == 0)
            {
                return;
            }

            this.SearchForTerms(this.GetAllWords().ToArray());
        }

        public void Item_DoubleClicked(string term)
        {
            // Searches with the current selection, expanded the same way as the context-menu
            // search.
            this.SearchForTerms(this.GetAllWords());
        }

        private void CopyToClipboard_Clicked(object sender, RoutedEventArgs e)
        {
            this.CopyToClipboard(GetAllNames());
        }

        private void AddToStopList_Clicked(object sender, RoutedEventArgs e)
        {
            // AddToStopList is called only when the expansion produced at least one non-empty
            // word.
            var words = this.GetWordsForStopGoList();
            if (words.Any())
            {
                this.AddToStopList(words);
            }
        }

        private void AddToGoList_Clicked(object sender, RoutedEventArgs e)
        {
            if (sender is MenuItem menuItem)
            {
                // Finds the go list again by matching the clicked item's header to a list name,
                // taking the first match.
                var goListName = (string)menuItem.Header;
                var goList = this.GoLists.FirstOrDefault(wl => wl.Name == goListName);
                var words = this.GetWordsForStopGoList();
                if (goList != null && words.Length > 0)
                {
                    this.AddToGoList(goList, words);
                }
            }
        }

        public CloudViewControlToolTip GetToolTip(string word)
        {
            // Looks the word up case-insensitively in the current culture; returns null when
            // nothing matches or the match is not a Word, and the caller then has no tooltip to
            // show.
            var csi = this.Words.FirstOrDefault(w => w.Text.Equals(word, StringComparison.CurrentCultureIgnoreCase))
                as Word;
            if (csi == null)
            {
                return null;
            }

            var tt = new CloudViewControlToolTip()
            {
                WordCount = csi.Weight,
                Title = csi.ToolTipTitle
            };
            tt.SetDetails(csi.ToolTipDetails);
            return tt;
        }

        public void CopyToClipboard()
        {
            // Public entry point with the same result as the context-menu copy.
            this.CopyToClipboard(GetAllNames());
        }

        public override string GetHelpTopic()
        {
            return HelpIdHelper.WordListId;
        }

        #endregion

        #region private helpers

        /// <summary>
        /// Applies the same rules as CreateColumns to columns that already exist, identifying each
        /// text column by SortMemberPath. Columns of other types are left alone.
        /// </summary>
        private void UpdateVisibility()
        {
            if (this.WordList == null)
            {
                return;
            }

            foreach (var dataGridColumn in this.WordList.Columns)
            {
                if (!(dataGridColumn is DataGridTextColumn textColumn))
                {
                    continue;
                }

                var sortMemberPath = textColumn.SortMemberPath;
                if (sortMemberPath == "percent".NlsNeutral())
                {
                    if (this.IsShowPercentChecked)
                    {
                        textColumn.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        textColumn.Visibility = Visibility.Hidden;
                    }
                }

                if (this.IsDetailsCountColumn(sortMemberPath))
                {
                    if (this.IsShowDetailsChecked)
                    {
                        textColumn.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        textColumn.Visibility = Visibility.Hidden;
                    }
                }

                if (this.IsPercentDetailColumn(sortMemberPath))
                {
                    if (this.IsShowDetailsChecked && this.IsShowPercentChecked)
                    {
                        textColumn.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        textColumn.Visibility = Visibility.Hidden;
                    }
                }
            }
        }

        private bool IsDetailsCountColumn(string propertyName)
        {
            // StartsWith with ignoreCase false and a null culture compares case-sensitively in the
            // current culture. Example: "e3" is true, while "E3" and a bare "e" are false.
            return propertyName.Length > 1 && propertyName.StartsWith("e".NlsNeutral(), false, null);
        }

        private bool IsPercentDetailColumn(string propertyName)
        {
            // "percent" is excluded explicitly because it also starts with "p". Example: "p2" is
            // true, "percent" and "p" are false.
            return propertyName != "percent".NlsNeutral() && propertyName.Length > 1 && propertyName.StartsWith("p".NlsNeutral(), false, null);
        }

        private string GetReportCountDescription()
        {
            // Starts from the generic "elements" text and switches to a scope-specific count text
            // for each of the five listed classifications; any other scope keeps the generic text.
            var result = WordListViewModel__〳0〵_elements.UiString();
            switch (this.CurrentScopeClassification)
            {
                case ScopeClassification.PrimDoc:
                    result = Global__〳0〵_documents.UiString();
                    break;
                case ScopeClassification.PrimDocGroup:
                    result = Global__〳0〵_document_groups.UiString();
                    break;
                case ScopeClassification.Code:
                    result = Global__〳0〵_codes.UiString();
                    break;
                case ScopeClassification.CodeGroup:
                    result = Global__〳0〵_code_groups.UiString();
                    break;
                case ScopeClassification.Quotation:
                    result = Global__〳0〵_quotations.UiString();
                    break;
            }

            return result;
        }

        /// <summary>
        /// For each selected name, a case-insensitive match that is a Word contributes all of its
        /// WordContent; otherwise the raw name is used. Duplicates are kept, and the list is sorted
        /// with the default string comparer. Example: "run" matching a Word with content
        /// ["running","ran"] plus an unmatched "xyz" gives ["ran","running","xyz"].
        /// </summary>
        private string[] GetAllWords()
        {
            List<string> words = new List<string>();
            var allWords = this.Words;
            foreach (var name in this.SelectedWords)
            {
                if (allWords.FirstOrDefault(w => w.Text.Equals(name, StringComparison.CurrentCultureIgnoreCase)) 
                    is Word word)
                {
                    words.AddRange(word.WordContent);
                }
                else
                {
                    words.Add(name);
                }
            }

            words.Sort();
            return words.ToArray();
        }

        /// <summary>
        /// Maps each selection to the matching entry's own Text, so a selected "house" matching an
        /// entry "House" yields "House". Unmatched names pass through unchanged, and the result is
        /// sorted.
        /// </summary>
        private string[] GetAllNames()
        {
            List<string> result = new List<string>();
            foreach (var item in this.SelectedWords)
            {
                if (this.Words.FirstOrDefault(w => w.Text.Equals(item, StringComparison.CurrentCultureIgnoreCase)) 
                    is Word word)
                {
                    result.Add(word.Text);
                }
                else
                {
                    result.Add(item);
                }
            }

            result.Sort();
            return result.ToArray();
        }
        #endregion


        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        internal virtual void OnPropertyChanged(String propertyName)
        {
            // Nothing is raised while no handler is attached.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}

/*
 * A view model that feeds the treemap control from the inherited Words collection. The view passes
 * in its control through SetupTreemap; after that, UpdateWordCruncherControl and
 * FlushWordCruncherControl rebuild the bound collection view and subscribe to or unsubscribe from
 * the UI service's webview enable and disable events. The view signals double-clicks and
 * context-menu requests by setting two boolean dependency properties, and their change callbacks
 * start a search or open a menu. Each menu action and the double-click find the selected item by
 * matching the control's first selected ID against the Text of the entries in Words. Save exports
 * the treemap as a PNG in a work unit that marshals the export back onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Cloud;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Treemap;
using RENVETIX.ElsaTia.UI.Resources;
using DataFormat = System.Windows.DataFormat;
using DataObject = System.Windows.DataObject;
using DragDrop = System.Windows.DragDrop;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    using Documents = RENVETIX.ElsaTia.Model.BusinessModel.Documents;

    /// <summary>
    /// Words, Processor, UiService, Session and the stop/go list helpers used below are inherited;
    /// registering dependency properties here requires the base chain to derive from
    /// DependencyObject.
    /// </summary>
    public class WordTreemapViewModel : WordCruncherViewModel
    {
        public WordTreemapViewModel(ProjectUiSession session, IUiService service, WordCrunchingProcessor processor) : base(session,service,processor)
        {
        }

        /// <summary>
        /// The view calls this from its Loaded handler; until then TreemapControl is null, and
        /// UpdateWordCruncherControl skips the webview event subscription.
        /// </summary>
        public void SetupTreemap(TreemapViewControl view)
        {
            TreemapControl = view;
        }

        /// <summary>
        /// Rebuilds the bound view each time the base reports a change to Words.
        /// </summary>
        protected override void Words_Changed()
        {
            UpdateWordCruncherControl();
        }

        /// <summary>
        /// Set only by SetupTreemap; serves as the source of selected item IDs, the placement
        /// target for the context menu and the target of the image export.
        /// </summary>
        private TreemapViewControl TreemapControl;

        /// <summary>
        /// Acts as a trigger set from the view: the callback only searches on a false-to-true
        /// change, so setting true while it is already true raises no callback, and the view has to
        /// reset it to false before the next double-click counts.
        /// </summary>
        public static readonly DependencyProperty IsTreemapItemDoubleClickedProperty =
            DependencyProperty.Register("IsTreemapItemDoubleClicked", typeof(bool),
                                                typeof(WordTreemapViewModel),
                                                new PropertyMetadata(false, IsTreemapItemDoubleClickedPropertyChanged));
        public bool IsTreemapItemDoubleClicked
        {
            get { return (bool)GetValue(IsTreemapItemDoubleClickedProperty); }
            set { SetValue(IsTreemapItemDoubleClickedProperty, value); }
        }

        private static void IsTreemapItemDoubleClickedPropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var viewModel          = (WordTreemapViewModel)d;
            bool newIsTtreemapItem = (bool)e.NewValue;
            // Example: false then true searches for the selected item; true then false does
            // nothing; with no selection, GetCurrentCloudItem returns null and nothing is
            // searched.
            if (!(bool)e.OldValue && newIsTtreemapItem)
            {
                CloudItem currentItem = viewModel.GetCurrentCloudItem();

                if (currentItem != null)
                {
                    viewModel.SearchForItem(currentItem);
                }
            }
        }

        /// <summary>
        /// Keeps the handlers from being added twice, because Update can run many times and each +=
        /// would attach another copy, running every webview toggle once per copy.
        /// </summary>
        private bool EnableDisableWebViewEventsRegistered = false;

        public override void UpdateWordCruncherControl()
        {
            // Assigning a new view object, instead of refreshing the old one, changes the
            // dependency property so bound elements pick up the current Words.
            WordsCollectionView = new CollectionView(Words);
            if (TreemapControl is not null && !EnableDisableWebViewEventsRegistered)
            {
                UiService.DisableWebviewBrowserHandler += TreemapViewControl_DisableWebviewBrowser;
                UiService.EnableWebviewBrowserHandler += TreemapViewControl_EnableWebviewBrowser;
                EnableDisableWebViewEventsRegistered = true;
            }
        }

        public override void FlushWordCruncherControl()
        {
            // Binds an empty list so the treemap shows nothing, then removes the handlers Update
            // added and clears the flag so a later Update subscribes again.
            WordsCollectionView = new CollectionView(new List<CloudItem>());
            if (TreemapControl is not null && EnableDisableWebViewEventsRegistered)
            {
                UiService.DisableWebviewBrowserHandler -= TreemapViewControl_DisableWebviewBrowser;
                UiService.EnableWebviewBrowserHandler -= TreemapViewControl_EnableWebviewBrowser;
                EnableDisableWebViewEventsRegistered = false;
            }
        }

        /// <summary>
        /// Forwards the UI service's request to the control; the null-conditional makes this a
        /// no-op if there is no control.
        /// </summary>
        private void TreemapViewControl_DisableWebviewBrowser(object sender, EventArgs e)
        {
            TreemapControl?.DisableWebViewBrowser();
        }

        private void TreemapViewControl_EnableWebviewBrowser(object sender, EventArgs e)
        {
            TreemapControl?.EnableWebViewBrowser();
        }

        /// <summary>
        /// A Documents.Word searches for all of its WordContent entries as terms; any other cloud
        /// item searches for its Text alone.
        /// </summary>
        public void SearchForItem(CloudItem item)
        {
            if (item is not Documents.Word word)
            {
                SearchForTerms(item.Text);
                return;
            }
            SearchForTerms([..word.WordContent]);
        }

        // context menu

        private ContextMenu CreateContextMenu()
        {
            // A fresh menu is built on each request, so the enabled state and the Go list submenu
            // reflect the current word list and GoLists; the order is hide, add to stop list,
            // optional Go list submenu, separator, copy, separator, search.
            ContextMenu menu = new ContextMenu();
            MenuItem    item;
            item        = new MenuItem
                {
                    Header = UiStrings.WordTreemapViewModel__Hide_from_Treemap,
                    Icon   = IconLoader.GetImage(RENVETIX.ElsaTia.UI.Resources.Size.Small, StringExtensions.NlsNeutral("UI/Common/Delete"))
                };
            item.Click += RemoveFromList_Clicked;
            menu.Items.Add(item);
            // Add to Stop List is enabled only when a current word list exists and its ListType is
            // Stop.
            item = new MenuItem
                {
                    Header = UiStrings.Global__Add_to_Stop_List,
                    IsEnabled = CurrentWordList is not null && CurrentWordList.ListType == WordListType.Stop
                };
            item.Click += AddToStopList_Clicked;
            menu.Items.Add(item);
            // The submenu is added only when at least one Go list exists; each entry's Header
            // holds the list name, which AddToGoList_Clicked reads back to find the list, so when
            // two lists share a name the first one is used.
            if (GoLists.Count > 0)
            {
                MenuItem goitem = new MenuItem { Header = UiStrings.Global__Add_to_Go_List };
                foreach (WordList list in GoLists)
                {
                    item = new MenuItem { Header = list.Name };
                    if (!item.IsEnabled)
                    {
                        item.ToolTip = UiStrings.WordCloudViewModel__This_command_is_disabled_because_no_stop_list_is;
                    }
                    item.Click += AddToGoList_Clicked;
                    goitem.Items.Add(item);
                }

                menu.Items.Add(goitem);
            }
            
            menu.Items.Add(new Separator());

            item = new()
            {
                Header = UiStrings.Global__Copy_to_Clipboard,
                Icon = IconLoader.GetImage(RENVETIX.ElsaTia.UI.Resources.Size.Small, StringExtensions.NlsNeutral("UI/Common/Copy"))
            };
            item.Click += CopyToClipboard_Clicked;
            menu.Items.Add(item);

            menu.Items.Add(new Separator());

            item = new MenuItem
                {
                    Header = UiStrings.Global__Search_in_Context,
                    Icon = IconLoader.GetImage(RENVETIX.ElsaTia.UI.Resources.Size.Small,
                                                StringExtensions.NlsNeutral("UI/Common/Search"))
                };
            item.Click += SearchForTerm_Clicked;
            menu.Items.Add(item);
            return menu;
        }

        private void AddToStopList_Clicked(object sender, RoutedEventArgs e)
        {
            // When nothing is selected or the selection's text is empty, this is an empty array
            // and nothing is added.
            string[] words = GetWordsForStopGoList();
            if (words.Any())
            {
                AddToStopList(words);
            }
        }
        /// <summary>
        /// Removes the selected item's words from the processor, then drops the matching entry from
        /// Words and rebuilds the bound view from what remains.
        /// </summary>
        private void RemoveFromList_Clicked(object sender, RoutedEventArgs e)
        {
            CloudItem currentItem = GetCurrentCloudItem();
            if (currentItem is null)
            {
                return;
            }

            if (Processor is null)
            {
                return;
            }

            // Looked up before RemoveWords runs, taking the first entry whose Text equals the
            // selection's Text.
            CloudItem selectedwordListEntry = Words.FirstOrDefault((w) => w.Text == currentItem.Text);

            List<string> words = new();
            // With lemmas in use, a LemmaWord sends the Text of every entry in its Words, so a
            // lemma grouping three words removes all three, while a plain item sends only its own
            // Text; without lemmas the displayed Text alone is sent.
            if (UseLemma)
            {
                if (currentItem is not Documents.LemmaWord lemmaItem)
                {
                    // plain Text Word
                    words.Add(currentItem.Text);
                }
                else
                {
                    foreach (var lemma in lemmaItem.Words)
                    {
                        words.Add(lemma.Text);
                    }
                }
            }
            else
            {
                words.Add(currentItem.Text);
            }

            Processor.RemoveWords(words.ToArray());
            if (selectedwordListEntry is not null)
            {
                List<CloudItem> toDelete= new() { selectedwordListEntry };
                // Except leaves out the captured entry and yields the remaining items once each;
                // the view is rebuilt directly here rather than through UpdateWordCruncherControl.
                Words = Words.Except(toDelete);
                WordsCollectionView = new CollectionView(Words);
            }
        }

        /// <summary>
        /// Adds nothing when the chosen Go list already has an entry whose Text equals the
        /// selection's Text; otherwise the words come from GetWordsForStopGoList, which may hold
        /// more than that one Text.
        /// </summary>
        private void AddToGoList_Clicked(object sender, RoutedEventArgs e)
        {
            CloudItem currentItem = GetCurrentCloudItem();
            if (currentItem is null)
            {
                return;
            }

            if (sender is MenuItem item)
            {
                // The Header is the list name string set in CreateContextMenu, which is what makes
                // this cast hold for the submenu entries.
                string goListName = (string)item.Header;
                WordList goList = GoLists.FirstOrDefault((l) => l.Name == goListName);
                
                if (goList is not null && !goList.Contents.Any((w) => w.Text == currentItem.Text))
                {
                    string[] words = GetWordsForStopGoList();
                    AddToGoList(goList, words);
                }
            }
        }

        private void CopyToClipboard_Clicked(object sender, RoutedEventArgs e)
        {
            CloudItem currentItem = GetCurrentCloudItem();
            if (currentItem is null)
            {
                return;
            }
            // Only the displayed Text is copied, not the WordContent of a Word.
            CopyToClipboard( [ currentItem.Text ] );
        }
        private void SearchForTerm_Clicked(object sender, RoutedEventArgs e)
        {
            CloudItem currentItem = GetCurrentCloudItem();
            if (currentItem is null)
            {
                return;
            }
            // Unlike SearchForItem, a selection that is not a Documents.Word is ignored here
            // instead of being searched by its Text.
            if (currentItem is not Documents.Word word)
            {
                return;
            }

            SearchForTerms([ ..word.WordContent ]);
        }
        /// <summary>
        /// Records a telemetry event, asks for a PNG target starting in the last used reporting
        /// folder, stores the chosen folder if it differs, then runs the export in a work unit with
        /// progress, completion, cancel and failure messages.
        /// </summary>
        public override void Save(string title)
        {
            ITelemetry.TrackEvent("Feature.Export.Image.WordTreeMap");
            string outputDir = LastUsedFolderUtility.GetLastUsedFolderByDomain(
                Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, false);

            SaveFilenNameParameters savingParams = new SaveFilenNameParameters
                {
                    DesiredFileName = title,
                    DefaultExtension = StringExtensions.NlsNeutral("png"),
                    FileTypeFilter = UiStrings.Global__PNG_〳ParenOpen〵〳Asterisk〵〳Period〵png〳ParenClose〵_〳Asterisk〵〳Period〵png,
                    DialogTitle = UiStrings.WordTreemapViewModel__Save_Word_Treemap,
                    DefaultDirectory = outputDir
                };

            string exportFile = UiService.AskForSaveFileName(savingParams);
            // A null or empty name means the dialog was cancelled: nothing is exported and the
            // folder is not stored.
            if (string.IsNullOrEmpty(exportFile))
            {
                return;
            }

            string parentDir = Path.GetDirectoryName(exportFile);
            // The comparison ignores case, so a chosen folder differing only in letter case from
            // outputDir is not saved again.
            if (!outputDir.Equals(parentDir, StringComparison.InvariantCultureIgnoreCase))
            {
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(
                    Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, parentDir);
            }

            IUiService service = UiService;
            service.ExecuteWorkTransactionless(false,
                                               UiStrings.WordTreemapViewModel__Word_Treemap_Export.UiString(),
                                               UiStrings.WordTreemapViewModel__Word_Treemap_Export_Completed.UiString(),
                                               UiStrings.WordTreemapViewModel__Word_Treemap_Export_Cancelled.UiString(),
                                               UiStrings.WordTreemapViewModel__Word_Treemap_Export_Failed.UiString(),
                                               (AsyncWorkUnit workUnit) =>
                                                   {
                                                       try
                                                       {
                                                           // The export runs on the UI thread because the
                                                           // WebView-based control must be touched there; this
                                                           // work unit waits for the export to finish, so an
                                                           // exception thrown by the export is caught here.
                                                           Dispatcher.Invoke(() =>
                                                               {
                                                                   return TreemapControl.ExportToImageAsync(exportFile);
                                                               },
                                                               DispatcherPriority.Background).GetAwaiter().GetResult();
                                                           // Reached only after the export task has finished
                                                           // without throwing.
                                                           return WorkUnit.WorkOutcome.Success;
                                                       }
                                                       catch (Exception exception)
                                                       {
                                                           UiString caption = UiStrings.WordTreemapViewModel__Word_Treemap_Export_Failed.UiString();
                                                           var ioAccessParameters = new ExceptionInformation()
                                                               {
                                                                   DesiredFileOrDirectoryName = exportFile,
                                                                   IsForFile = true,
                                                                   DialogTitle = caption,
                                                                   AccessType = AccessType.Write
                                                               };
                                                           // HandleIOExceptions gets the target path and write
                                                           // access so it can show a dialog specific to that
                                                           // file; when it returns false, a generic error
                                                           // message is shown instead, and in both cases the
                                                           // outcome is Error.
                                                           if(!service.HandleIOExceptions(exception, ioAccessParameters))
                                                           {
                                                               service.Error(UiStrings.TEMP__An_error_occurred_while_exporting_the_word_treemap.UiString(), caption);
                                                           }

                                                           return WorkUnit.WorkOutcome.Error;
                                                       }
                                                   });
        }

        public override string GetHelpTopic()
        {
            // The treemap shares the word cloud's help topic.
            return HelpIdHelper.WordCloudId;
        }

        protected override string[] GetWordsForStopGoList()
        {
            // Returns an empty array when nothing is selected or the selection has empty text;
            // otherwise GetStopGoWords builds the list from the selected item.
            CloudItem currentItem = GetCurrentCloudItem();
            if (currentItem is null || string.IsNullOrEmpty(currentItem.Text))
            {
                return new string[0];
            }

            return GetStopGoWords(currentItem);
        }

        private CloudItem GetCurrentCloudItem()
        {
            // The first selected ID is compared with each entry's Text, so with several items
            // selected only the first counts, and an ID that matches no entry yields null.
            if (TreemapControl.SelectedItemIDs?.FirstOrDefault() is not null && Words.Any())
            {
                return Words.FirstOrDefault((m) => m.Text == TreemapControl.SelectedItemIDs.FirstOrDefault());
            }

            return null;
        }

        /// <summary>
        /// A second trigger from the view: setting it to true builds a menu, opens it at the
        /// treemap, and then resets the property to false, so the next true is again a change; that
        /// reset re-enters the callback with a false value, which does nothing.
        /// </summary>
        public static readonly DependencyProperty IsTreemapCreateContextMenuProperty =
            DependencyProperty.Register("IsTreemapCreateContextMenu", typeof(bool),
                typeof(WordTreemapViewModel),
                new PropertyMetadata(false, IsTreemapCreateContextMenuPropertyChanged));

        public bool IsTreemapCreateContextMenu
        {
            get => (bool)GetValue(IsTreemapCreateContextMenuProperty);
            set => SetValue(IsTreemapCreateContextMenuProperty, value);
        }

        private static void IsTreemapCreateContextMenuPropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var viewModel          = (WordTreemapViewModel)d;
            bool newIsTtreemapItem = (bool)e.NewValue;
            if (newIsTtreemapItem)
            {
                ContextMenu menu = viewModel.CreateContextMenu();
                if (menu is not null)
                {
                    menu.PlacementTarget = viewModel.TreemapControl;
                    menu.IsOpen = true;
                }
                viewModel.IsTreemapCreateContextMenu = false;
            }
        }

        /// <summary>
        /// A dependency property, so bindings in the XAML follow each replacement; it stays null
        /// until the first Update or Flush.
        /// </summary>
        public static readonly DependencyProperty WordsCollectionViewProperty =
            DependencyProperty.Register(nameof(WordsCollectionView), typeof(ICollectionView), typeof(WordTreemapViewModel), new PropertyMetadata(default(ICollectionView)));

        public ICollectionView WordsCollectionView
        {
            get => (ICollectionView)GetValue(WordsCollectionViewProperty);
            set => SetValue(WordsCollectionViewProperty, value);
        }
    }
}

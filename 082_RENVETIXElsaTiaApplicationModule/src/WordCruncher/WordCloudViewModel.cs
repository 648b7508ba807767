/*
 * Connects a CloudViewControl to the shared word cruncher view model. SetupCloud stores the
 * control, and from then on changes to Words are pushed into its WeightedItems; before that,
 * updates and flushes do nothing. The context menu and its click handlers act on the control's
 * CurrentItem: hiding it from the cloud, adding it to a stop or go list, copying its text, or
 * searching for it. Save renders the control to a bitmap and writes it as a PNG. The click
 * handlers and Save read CloudControl without a null check, so SetupCloud must have run before
 * they are used.
 */
using System.Collections.Generic;
using System;
using RENVETIX.ElsaTia.UI.Controls.WordCloud.Control;
using RENVETIX.ElsaTia.Common.Cloud;
using System.Linq;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using Word = RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word;
using System.Windows.Controls;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.I18N;
using System.Windows.Media.Imaging;
using System.IO;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using System.Windows.Media;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Model.Core;


namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;

public class WordCloudViewModel(
    ProjectUiSession session,
    IUiService service,
    WordCrunchingProcessor processor)
    : WordCruncherViewModel(session, service, processor)
{
    /// <summary>
    /// Null until SetupCloud is called from the view's Loaded handler, which is why the update and
    /// flush methods check it first.
    /// </summary>
    private CloudViewControl CloudControl;

    public void SetupCloud(WordCloud view)
    {
        CloudControl = view.Cloud;
        // Passes the DpiScale that VisualTreeHelper.GetDpi reports for the view, so the control
        // can size its output for the monitor the view is on.
        CloudControl.Scale = VisualTreeHelper.GetDpi(view);                                
    }

    protected override void Words_Changed()
    {
        UpdateWordCruncherControl();
    }    
    
    public override void UpdateWordCruncherControl()
    {
        if (CloudControl != null)
        {
            // The current Words sequence is handed over as it is, so the cloud shows exactly what
            // the base view model holds.
            CloudControl.WeightedItems = Words;
        }
    }

    public override void FlushWordCruncherControl()
    {
        if (CloudControl != null)
        {
            // An empty list clears the cloud but keeps the control attached, so a later update can
            // fill it again.
            CloudControl.WeightedItems = new List<CloudItem>();
        }
    }

    public void SearchForItem(CloudItem item)
    {

        // A Word searches every entry in its WordContent, while any other CloudItem falls back to
        // its display text; a Word with two content entries therefore searches two terms.
        Word word = item as Word;
        if (word == null)
        {
            SearchForTerms(new string[] { item.Text });
        }
        else
        {
            SearchForTerms(word.WordContent.ToArray());
        }

    }
    
    public ContextMenu CreateContextMenu()
    {
        ContextMenu contextMenu = new ContextMenu();

        MenuItem menuItem;        
        menuItem = new MenuItem();
        menuItem.Header = UiStrings.WordCloudViewModel__Hide_from_Word_Cloud.UiString();
        menuItem.Icon = IconLoader.GetImage(RENVETIX.ElsaTia.UI.Resources.Size.Size16, "UI/Common/Delete");                        
        menuItem.Click += RemoveFromList_Clicked;
        contextMenu.Items.Add(menuItem);

        menuItem = new MenuItem();
        menuItem.Header = UiStrings.Global__Add_to_Stop_List.UiString();
        menuItem.Click += AddToStopList_Clicked;
        // Enabled only when a current word list exists and its type is Stop; otherwise the entry
        // is shown but cannot be clicked.
        menuItem.IsEnabled = (CurrentWordList != null && CurrentWordList.ListType == WordListType.Stop);
        contextMenu.Items.Add(menuItem);

        // The go list submenu is added only when at least one go list exists. Each entry's Header
        // is the list name, which AddToGoList_Clicked reads back to find the list.
        if (GoLists.Count > 0)
        {
            var menuItemSub = new MenuItem();
            menuItemSub.Header = UiStrings.Global__Add_to_Go_List.UiString();

            foreach (var goList in GoLists)
            {
                menuItem = new MenuItem();
                menuItem.Header = goList.Name;
                if (!menuItem.IsEnabled)
                {
                    menuItem.ToolTip = UiStrings.WordCloudViewModel__This_command_is_disabled_because_no_stop_list_is.UiString();
                }
                menuItem.Click += AddToGoList_Clicked;
                menuItemSub.Items.Add(menuItem);
            }
            contextMenu.Items.Add(menuItemSub);
        }
        contextMenu.Items.Add(new Separator());

        menuItem = new MenuItem();
        menuItem.Header = UiStrings.Global__Copy_to_Clipboard.UiString();        
        menuItem.Icon = IconLoader.GetImage(RENVETIX.ElsaTia.UI.Resources.Size.Size16, "UI/Common/Copy");
        menuItem.Click += CopyToClipboard_Clicked;
        contextMenu.Items.Add(menuItem);
        contextMenu.Items.Add(new Separator());

        menuItem = new MenuItem();
        menuItem.Header = UiStrings.Global__Search_in_Context.UiString();        
        menuItem.Icon = IconLoader.GetImage(RENVETIX.ElsaTia.UI.Resources.Size.Size16, "UI/Common/Search");
        menuItem.Click += SearchForTerm_Clicked;
        contextMenu.Items.Add(menuItem);
                
        return contextMenu;
    }

    private void AddToStopList_Clicked(object sender, RoutedEventArgs e)
    {
        var words = GetWordsForStopGoList();
        if (words.Any())
        {
            AddToStopList(words);
        }        
    }

    private void RemoveFromList_Clicked(object sender, RoutedEventArgs e)
    {
        // Every action in the menu works on the control's CurrentItem and returns early when there
        // is none.
        var item = CloudControl.CurrentItem;

        if (item == null)
            return;

        if (Processor == null)
            return;

        // The matching entry in Words is found by text before removal; if several match, only the
        // first is later taken out of the displayed sequence.
        var wordItem = Words.FirstOrDefault(w => w.Text == item.Text);
        var wordsToRemove = new List<string>();

        // In lemma mode a LemmaWord is expanded, so each of its word forms is removed from the
        // processor; a lemma with three forms sends three strings. Any other item sends only its
        // own text.
        if (UseLemma)
        {           
            if (item is not LemmaWord lemmaWord)
            {
                wordsToRemove.Add(item.Text);
            }
            else
            {
                foreach (var word in lemmaWord.Words)
                {
                    wordsToRemove.Add(word.Text);
                }
            }
        }
        else
        {
            wordsToRemove.Add(item.Text);
        }
        
        Processor.RemoveWords(wordsToRemove.ToArray());        

        if (wordItem != null)
        {
            var removedItems = new List<CloudItem>();
            removedItems.Add(wordItem);
            // Except compares items by equality, and the result is pushed to the control directly
            // so the cloud redraws without the hidden word.
            Words = Words.Except(removedItems);

            if (CloudControl != null)
            {
                CloudControl.WeightedItems = Words;
            }
        }
    }

    private void AddToGoList_Clicked(object sender, RoutedEventArgs e)
    {
        var item = CloudControl.CurrentItem;
        if (item == null)
            return;


        var menuItem = sender as MenuItem;
        if (menuItem != null)
        {
            // The cast to string works because the headers were set from goList.Name. Matching by
            // name means that when two lists share a name, the first one is used.
            var goListName = (string)menuItem.Header;
            var goList = GoLists.FirstOrDefault(l => l.Name == goListName);
            if (goList != null)
            {
                // Nothing is added when the list already contains an entry with the same text as
                // the item.
                if (!goList.Contents.Any(w => w.Text == item.Text))
                {
                    var words = GetWordsForStopGoList();
                    AddToGoList(goList, words);
                }
            }
        }
    }

    private void CopyToClipboard_Clicked(object sender, RoutedEventArgs e)
    {
        var item = CloudControl.CurrentItem;

        if (item == null) 
            return;

        // Only the display text is copied, unlike searching, which uses all of a Word's content
        // entries.
        CopyToClipboard(new string[]{item.Text});
    }

    private void SearchForTerm_Clicked(object sender, RoutedEventArgs e)
    {
        var item = CloudControl.CurrentItem;
        if (item == null)
            return;

        var word = item as Word;

        // Items that are not a Word are ignored here, whereas a double-click through SearchForItem
        // falls back to searching the item's text.
        if (word == null)
            return;

        SearchForTerms(word.WordContent.ToArray());      
    }

    public override void Save(string title)
    {
        // recover the last selected directory        
        var lastUsedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, false);

        var param = new SaveFilenNameParameters()
        {
            DesiredFileName = title,
            DefaultExtension = "png",
            FileTypeFilter = UiStrings.Global__PNG_〳ParenOpen〵〳Asterisk〵〳Period〵png〳ParenClose〵_〳Asterisk〵〳Period〵png.UiString(),
            DialogTitle = UiStrings.WordCloudViewModel__Save_Word_Cloud.UiString(),
            DefaultDirectory = lastUsedFolder
        };

        var fileName = UiService.AskForSaveFileName(param);

        // A null or empty name means the dialog was cancelled, so no folder is stored and no file
        // is written.
        if (string.IsNullOrEmpty(fileName))
            return;


        var folder = Path.GetDirectoryName(fileName);
        // If the user has successfully saved the file to a different directory that is the last used, save this directory 
        if (!lastUsedFolder.Equals(folder, StringComparison.InvariantCultureIgnoreCase))
        {
            LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, folder);
        }

        // The bitmap is created outside the try block, so an exception from CreateBitmap is not
        // handled by the export error handling below.
        var source = CloudControl.CreateBitmap();

        // Use png encoder for our data
        try
        {
            // Save the file
            using (var stream = new FileStream(fileName, FileMode.Create))
            {
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(source));
                encoder.Save(stream);
            }

            // try to open the file
            StartExternalApplication.OpenFileOrUrl(fileName, true);
        }
        catch (Exception ex)
        {
            var dlgTitle = UiStrings.Global__Export_Failed.UiString();
            var info = new ExceptionInformation
            {
                DesiredFileOrDirectoryName = fileName,
                IsForFile = true,
                DialogTitle = dlgTitle,
                AccessType = AccessType.Write
            };

            // Check if it is one of the normal exceptions that occur when saving a file
            if (!UiService.HandleIOExceptions(ex, info))
            {
                UiService.Error(
                    UiStrings.TEMP__An_error_occurred_while_exporting_the_word_cloud.UiString(),
                    dlgTitle);
            }
        }
    }

    public override string GetHelpTopic()
    {
        return HelpIdHelper.WordCloudId;
    }

    protected override string[] GetWordsForStopGoList()
    {
        var item = CloudControl.CurrentItem;

        // Returns an empty array when there is no current item or its text is empty;
        // AddToStopList_Clicked checks for this before acting.
        if (item != null && !string.IsNullOrEmpty(item.Text))
        {
            return GetStopGoWords(item);
        }
        else
        {
            return new string[]{};
        }
    }
}

/*
 * Shows a coding item's title trimmed to the width of its column and supplies a context menu for
 * it. On load the control subscribes to the item from DataContext. It recomputes the truncated
 * title on load, on every render size change and whenever the item's Title changes, storing the
 * result in the item's TruncatedTitle. Truncations are cached in a static table shared by all
 * instances, keyed first by available width and then by title. The context menu is built by a
 * session service for the item's tag, with a remove-coding entry appended.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Framework;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;

/// <summary>
/// Interaction logic for MarginCodingControl.xaml
/// </summary>
public partial class MarginCodingControl : UserControl
{
    /// <summary>
    /// The item whose PropertyChanged this control subscribed to; it is set on load and cleared
    /// on unload.
    /// </summary>
    private CodingItem DataContextCodingItem;

    public MarginCodingControl()
    {
        InitializeComponent();
        Loaded += MarginCodingControl_Loaded;
        Unloaded += MarginCodingControl_Unloaded;
    }

    private void MarginCodingControl_Unloaded(object sender, RoutedEventArgs e)
    {
        if (DataContextCodingItem != null)
        {
            DataContextCodingItem.PropertyChanged -= Item_PropertyChanged;
            DataContextCodingItem = null;
        }
    }

    private void MarginCodingControl_Loaded(object sender, RoutedEventArgs e)
    {
        // The null check stops a second subscription when the control is loaded again without
        // being unloaded.
        if (DataContext is CodingItem item && DataContextCodingItem == null)
        {
            DataContextCodingItem = item;
            DataContextCodingItem.PropertyChanged += Item_PropertyChanged;
            SetTruncatedTitle();
        }
    }

    /// <summary>
    /// Dispatcher.Invoke runs the update synchronously on the control's thread, so a Title change
    /// raised from another thread still reaches the text blocks.
    /// </summary>
    private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if(e.PropertyName == nameof(CodingItem.Title))
        {
            Dispatcher.Invoke(SetTruncatedTitle);
        }
    }

    /// <summary>
    /// A new size changes the column width, so the title is truncated again for it.
    /// </summary>
    protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
    {
        base.OnRenderSizeChanged(sizeInfo);
        SetTruncatedTitle();
    }


    /// <summary>
    /// Items without a tag, or marked read-only, get no menu at all: the event is marked handled so
    /// no default menu opens. Otherwise the service builds the menu synchronously. Only a non-empty
    /// menu gets the separator and remove entry and is opened on the clicked element, and the event
    /// is handled in either case.
    /// </summary>
    protected override void OnContextMenuOpening(ContextMenuEventArgs e)
    {
        if (DataContext is CodingItem item && item.Tag != null && !item.IsReadonly)
        {
            if (e.OriginalSource is FrameworkElement)
            {
                var contextMenu = item.Session
                    .ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(
                        new CreateContextMenuService.Parameters(item.UiService, new List<object>() { item.Tag })
                        {   
                            HasOpenInCoocTableSync = false,
                            HasRemoveCoding = true
                        }).Result;
                if (contextMenu?.Items.Count > 0)
                {
                    contextMenu.Items.Add(new Separator());
                    contextMenu.Items.Add(RemoveCodingMenuItem(item.Tag));
                    (e.OriginalSource as FrameworkElement)!.ContextMenu = contextMenu;
                    contextMenu.PlacementTarget = (UIElement)e.OriginalSource;
                    contextMenu.IsOpen = true;
                }

                e.Handled = true;
            }
        }
        else
        {
            e.Handled = true;
        }

        base.OnContextMenuOpening(e);
    }

    /// <summary>
    /// The entry runs UnlinkCommand with the item's tag as its parameter.
    /// </summary>
    private MenuItem RemoveCodingMenuItem(Tag parameter)
    {
        return new MenuItem
        {
            Header = UiStrings.Global__Remove_Coding.UiString(),
            Command = QuotationReaderCommands.UnlinkCommand,
            CommandParameter = parameter,
            Icon = IconLoader.GetImage(RENVETIX.ElsaTia.UI.Resources.Size._16, "UI/Commands/Links/Unlink".NlsNeutral()),
        };
    }

    /// <summary>
    /// The outer key is the usable width and the inner key is the title; neither key records
    /// whether the item is suggested.
    /// </summary>
    private static Dictionary<double, Dictionary<string, string>> TruncatedTitleCache =
        new Dictionary<double, Dictionary<string, string>>();
    private void SetTruncatedTitle()
    {
        if (DataContextCodingItem == null)
            return;

        var title = DataContextCodingItem.Title;
        var isSuggested = DataContextCodingItem.IsSuggested;
        // Usable width is the column width minus the text block's horizontal padding and 10 more,
        // and suggested items use the suggested column. Example: a 210-wide column with padding 5
        // and 5 gives 190.
        var width = isSuggested
            ? SuggestedTitleColumn.ActualWidth - SuggestedTitleTextBlock.Padding.Left -
              SuggestedTitleTextBlock.Padding.Right - 10
            : TitleColumn.ActualWidth - TitleTextBlock.Padding.Left - TitleTextBlock.Padding.Right - 10;

        // Before layout the columns have no width yet, so nothing is truncated until a later call
        // sees a positive width.
        if (width <= 0)
        {
            return;
        }

        // Any exception during lookup, truncation or caching is swallowed, leaving TruncatedTitle
        // at its previous value.
        try
        {
            var truncatedTitle = string.Empty;
            if (TruncatedTitleCache.TryGetValue(width, out var dict))
            {
                if (dict.TryGetValue(title, out truncatedTitle))
                {
                    DataContextCodingItem.TruncatedTitle = truncatedTitle;
                    return;
                }
            }

            // On a cache miss the text is truncated using the text block that will show it. The
            // result is then stored under the width, creating the inner table when this width is
            // new.
            truncatedTitle = TagNameTruncator.TruncateText(title, width, isSuggested ? SuggestedTitleTextBlock : TitleTextBlock);
            if (dict == null)
            {
                dict = new Dictionary<string, string>();
            }

            dict.Add(title, truncatedTitle);
            if (!TruncatedTitleCache.ContainsKey(width))
            {
                TruncatedTitleCache.Add(width, dict);
            }

            DataContextCodingItem.TruncatedTitle = truncatedTitle;
        }
        catch
        {
        }
    }
}

/*
 * Shows the contents of anything dropped onto the window as a tree: one node per data format,
 * sorted by name, with a child holding that format's value. The custom drag-and-drop format is
 * unpacked further into a session node and one node per item type, sorted by full type name, with
 * one child per item. Every node comes from the two CreateTreeViewItem overloads, which pair one
 * of the five icons loaded in the constructor with a label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Diagnostics;
/// <summary>
/// Interaction logic for DragViewer.xaml
/// </summary>
public partial class DragViewer : Window
{
    private readonly ImageSource FormatImage;
    private readonly ImageSource SessionImage;
    private readonly ImageSource TypeImage;
    private readonly ImageSource ValueImage;
    private readonly ImageSource ObjectImage;

    /// <summary>
    /// The icons are loaded before InitializeComponent, so they exist before any drop builds nodes
    /// with them.
    /// </summary>
    public DragViewer()
    {
        FormatImage = ImageLoader.Load(this, "Images/Small/DD_Format.png");
        SessionImage = ImageLoader.Load(this, "Images/Small/DD_Session.png");
        TypeImage = ImageLoader.Load(this, "Images/Small/DD_Type.png");
        ValueImage = ImageLoader.Load(this, "Images/Small/DD_Value.png");
        ObjectImage = ImageLoader.Load(this, "Images/Small/DD_Object.png");
        this.InitializeComponent();
    }

    void ListView_DragEnter(object sender, DragEventArgs e)
    {
        // Accepting every effect the source offers keeps the drop cursor enabled for any drag, so
        // any data can be inspected.
        e.Effects = e.AllowedEffects;
        e.Handled = true;
    }

    void ListView_Drop(object sender, DragEventArgs e)
    {
        HelpText.Visibility = Visibility.Collapsed;
        DragContentsList.Visibility = Visibility.Visible;

        //clear
        DragContentsList.Items.Clear();

        IDataObject data = e.Data;
        // With no data object, the list stays visible but empty after clearing.
        if (data == null)
            return;

        string[] formats = data.GetFormats();
        foreach (var format in formats.OrderBy(f => f))
        {
            // The format is a string, so the string overload is chosen and the format icon gets no
            // tooltip.
            TreeViewItem item = CreateTreeViewItem(format, FormatImage);
            DragContentsList.Items.Add(item);

            // A listed format whose data is not present still gets a node, but no value child.
            if (!data.GetDataPresent(format))
                continue;

            if (format == DragDropFormats.DragDropData)
            {
                IDragDropData dragData = data.GetData(DragDropFormats.DragDropData) as IDragDropData;
                InspectDragDropData(dragData, item);
            }
            else
            {
                // The value is passed as object, so its ToString becomes the label and its runtime
                // type the icon tooltip.
                item.Items.Add(CreateTreeViewItem(data.GetData(format), ValueImage));
            }
        }
    }

    void InspectDragDropData(IDragDropData data, TreeViewItem parent)
    {
        if (data == null)
            return;

        parent.Items.Add(CreateTreeViewItem(data.Session?.ToString() ?? "<Unknown Session>", SessionImage));

        IEnumerable<Type> itemTypes = data.GetItemTypes();
        foreach (var itemType in itemTypes.OrderBy(t => t.FullName))
        {
            // GetItems may yield null, and AddItems then shows the type node with no children.
            AddItems(parent, itemType.FullName, data.GetItems(itemType)?.Cast<object>());
        }
    }

    void AddItems(TreeViewItem parent, string type, IEnumerable<object> data)
    {
        var item = CreateTreeViewItem(type, TypeImage);
        parent.Items.Add(item);

        if (data == null)
            return;

        foreach (var datum in data)
        {
            item.Items.Add(CreateTreeViewItem(datum, ObjectImage));
        }
    }

    /// <summary>
    /// A null value is labelled &lt;Null&gt; and gets no tooltip; otherwise the tooltip is the
    /// runtime type's full name, such as System.String for a text value.
    /// </summary>
    static TreeViewItem CreateTreeViewItem(object text, ImageSource image = null)
    {
        string s = text?.ToString() ?? "<Null>";
        return CreateTreeViewItem(s, image, text?.GetType().FullName);
    }

    /// <summary>
    /// Builds a 20-pixel-high horizontal row from an optional 16×16 icon and optional text; with
    /// neither, the header is an empty panel.
    /// </summary>
    static TreeViewItem CreateTreeViewItem(string text, ImageSource image = null, string imgTipText = null)
    {
        var item = new TreeViewItem();

        var stackPanel = new StackPanel();
        stackPanel.Orientation = Orientation.Horizontal;
        stackPanel.Height = 20;

        if (image != null)
        {
            var img = new System.Windows.Controls.Image();
            img.Width = 16;
            img.Height = 16;
            img.VerticalAlignment = VerticalAlignment.Center;
            img.Stretch = Stretch.None;
            img.Source = image;
            img.Margin = new Thickness(1, 0, 3, 0);
            img.ToolTip = imgTipText;
            stackPanel.Children.Add(img);
        }

        if (text != null)
        {
            var textBlock = new TextBlock();
            textBlock.VerticalAlignment = VerticalAlignment.Center;
            textBlock.Text = text;
            stackPanel.Children.Add(textBlock);
        }

        item.Header = stackPanel;
        return item;
    }

}

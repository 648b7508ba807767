/*
 * Extends TextBlock with two bindable dependency properties that replace its Inlines. SingleInline
 * shows one inline, and InlineList shows the items of a collection. Each property's change
 * callback clears Inlines before adding the new content, so whichever property was set last
 * decides what the block shows. The extra constructors only set one of the two properties.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Xml;
using System;

namespace RENVETIX.ElsaTia.UI.Controls.Custom;

public class BindableTextBlock : TextBlock
{
    public static readonly DependencyProperty SingleInlineProperty = DependencyProperty.Register("SingleInline", typeof(Inline), typeof(BindableTextBlock), new PropertyMetadata(null, SingleInlineChanged));

    public Inline SingleInline
    {
        get
        {
            return (Inline)(GetValue(SingleInlineProperty));
        }
        set
        {
            SetValue(SingleInlineProperty, value);
        }
    }

    private static void SingleInlineChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        BindableTextBlock tb = (BindableTextBlock)d;
        tb.SingleInlineChanged((Inline)e.OldValue, (Inline)e.NewValue);
    }

    /// <summary>
    /// Rebuilds Inlines from the new value, and a null value leaves the block empty. An inline with
    /// no parent is added as it is. An inline that already has a parent is copied by writing it to
    /// XAML and reading it back, because WPF lets an inline belong to only one parent. If that copy
    /// throws, the block stays empty.
    /// </summary>
    private void SingleInlineChanged(Inline oldValue, Inline newValue)
    {
        Inlines.Clear();
        if (newValue != null)
        {
            if (newValue is { Parent: null })
            {
                Inlines.Add(newValue);
            }
            else
            {
                try
                {
                    StringReader stringReader = new(XamlWriter.Save(newValue));
                    Inline a = (Inline)XamlReader.Load(XmlReader.Create(stringReader));
                    Inlines.Add(a);
                }
                catch (Exception)
                {
                    // errors on demand only
                }
            }
        }
    }

    public static readonly DependencyProperty InlineListProperty = DependencyProperty.Register("InlineList", typeof(ObservableCollection<Inline>), typeof(BindableTextBlock), new UIPropertyMetadata(null, OnPropertyChanged));

    public ObservableCollection<Inline> InlineList
    {
        get
        {
            return (ObservableCollection<Inline>)(GetValue(InlineListProperty));
        }
        set
        {
            SetValue(InlineListProperty, value);
        }
    }

    /// <summary>
    /// Copies the items that are in the collection when the property is set. No CollectionChanged
    /// handler is attached here, so items added to the collection later do not appear.
    /// </summary>
    private static void OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
        BindableTextBlock textBlock = (BindableTextBlock)sender;
        textBlock.Inlines.Clear();
        if (e.NewValue is ObservableCollection<Inline> newInlines)
        {
            textBlock.Inlines.AddRange(newInlines);
        }
    }

    public BindableTextBlock()
    {
    }

    public BindableTextBlock(Inline inline)
    {
        this.SingleInline = inline;
    }

    public BindableTextBlock(ObservableCollection<Inline> inlines)
    {
        this.InlineList = inlines;
    }
}

/*
 * Holds one entry of the retrieval context choice, pairing a context type with a localized display
 * name and flags for being selected, a separator, or the first or last entry. The flags and the
 * name are dependency properties, so a view can bind to them and restyle on change. The name is
 * set once in the constructor from the type. ContextType cannot be changed afterwards.
 */
using System.Windows;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;

public class RetrievalContextViewModel : DependencyObject
{
    public static readonly DependencyProperty ContextNameProperty = DependencyProperty.Register(
        "ContextName", typeof(string), typeof(RetrievalContextViewModel),
        new PropertyMetadata(string.Empty));
        
    public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
        "IsSelected", typeof(bool), typeof(RetrievalContextViewModel), new PropertyMetadata(false));

    public static readonly DependencyProperty IsSeperatorProperty = DependencyProperty.Register(
        "IsSeperator", typeof(bool), typeof(RetrievalContextViewModel), new PropertyMetadata(false));
        
    public static readonly DependencyProperty IsFirstProperty = DependencyProperty.Register(
        "IsFirst", typeof(bool), typeof(RetrievalContextViewModel), new PropertyMetadata(false));

    public static readonly DependencyProperty IsLastProperty = DependencyProperty.Register(
        "IsLast", typeof(bool), typeof(RetrievalContextViewModel), new PropertyMetadata(false));

    /// <summary>
    /// Fixed at construction; the label in ContextName is derived from it only once and does not
    /// follow later changes.
    /// </summary>
    public RetrievalContextType ContextType { get; }

    /// <summary>
    /// All four flags are stored as given, and nothing here checks that first and last are
    /// consistent across a list; that is left to the code that builds the entries.
    /// </summary>
    public RetrievalContextViewModel(RetrievalContextType type, bool selected, bool seperator, bool first, bool last)
    {
        ContextType = type;
        IsSelected = selected;
        IsSeperator = seperator;
        IsFirst = first;
        IsLast = last;

        // Starts empty so that a context type outside the five handled cases ends up with an empty
        // name rather than null.
        string label = string.Empty;

        switch (ContextType)
        {
            case RetrievalContextType.Exact:
                label = (string)UiStrings.RetrievalContextViewModel__Exact_Matches.UiString();
                break;
            case RetrievalContextType.Word:
                // Words and quotations reuse global strings, while the other labels come from this
                // view model's own string set.
                label = (string)UiStrings.Global__Words.UiString();
                break;
            case RetrievalContextType.Sentence:
                label = (string)UiStrings.RetrievalContextViewModel__Sentences.UiString();
                break;
            case RetrievalContextType.Paragraph:
                label = (string)UiStrings.RetrievalContextViewModel__Paragraphs.UiString();
                break;
            case RetrievalContextType.Quotation:
                label = (string)UiStrings.Global__Quotations.UiString();
                break;
        }

        // Assigned after the switch, so ContextName receives exactly one value during
        // construction.
        ContextName = label;
    }
    
    public string ContextName
    {
        get => (string)GetValue(ContextNameProperty);
        set => SetValue(ContextNameProperty, value);
    }
    
    public bool IsSelected
    {
        get => (bool)GetValue(IsSelectedProperty);
        set => SetValue(IsSelectedProperty, value);
    }

    public bool IsSeperator
    {
        get => (bool)GetValue(IsSeperatorProperty);
        set => SetValue(IsSeperatorProperty, value);
    }

    public bool IsFirst
    {
        get => (bool)GetValue(IsFirstProperty);
        set => SetValue(IsFirstProperty, value);
    }

    public bool IsLast
    {
        get => (bool)GetValue(IsLastProperty);
        set => SetValue(IsLastProperty, value);
    }

}

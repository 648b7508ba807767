/*
 * Base content for variable-value dialogs, exposing Variables, DefaultValues and Targets as WPF
 * dependency properties. Every change to any of these funnels into one regeneration hook,
 * GenerateEntryHolders. Subclasses override that hook to rebuild EntryHolders and Heading from the
 * three inputs, while here it does nothing. Because each input triggers its own rebuild, the hook
 * can run while the other inputs are still null and must cope with that. Callers read EntryHolders
 * and Heading as the dialog's outputs.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.DragAndDrop.VariableValues;
using System.Windows;


namespace RENVETIX.ElsaTia.UI.Framework.DragAndDrop;

public class VariableValueDialog : DialogContentUserControl
{
    /// <summary>
    /// WPF calls the change callback only when the stored value actually changes, so assigning the
    /// same collection instance again does not regenerate the entries.
    /// </summary>
    public static readonly DependencyProperty VariablesProperty = DependencyProperty.Register(nameof(Variables), typeof(IEnumerable<Tag>), typeof(VariableValueDialog),
        new PropertyMetadata(default(IEnumerable<Tag>), VariablesChanged));

    public IEnumerable<Tag> Variables
    {
        get => (IEnumerable<Tag>)GetValue(VariablesProperty);
        set => SetValue(VariablesProperty, value);
    }

    /// <summary>
    /// This static callback is what WPF invokes; it casts the sender back to the dialog and
    /// forwards to the overridable instance method.
    /// </summary>
    private static void VariablesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((VariableValueDialog)d).VariablesChanged((IEnumerable<Tag>)e.OldValue, (IEnumerable<Tag>)e.NewValue);

    /// <summary>
    /// The default ignores both old and new values and simply rebuilds everything.
    /// </summary>
    protected virtual void VariablesChanged(IEnumerable<Tag> oldValue, IEnumerable<Tag> newValue) => GenerateEntryHolders();

    public static readonly DependencyProperty DefaultValuesProperty = DependencyProperty.Register(nameof(DefaultValues), typeof(IEnumerable<VariableValueHolder>), typeof(VariableValueDialog),
        new PropertyMetadata(default(IEnumerable<VariableValueHolder>), DefaultValuesChanged));

    public IEnumerable<VariableValueHolder> DefaultValues
    {
        get => (IEnumerable<VariableValueHolder>)GetValue(DefaultValuesProperty);
        set => SetValue(DefaultValuesProperty, value);
    }

    private static void DefaultValuesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((VariableValueDialog)d).DefaultValuesChanged((IEnumerable<VariableValueHolder>)e.OldValue, (IEnumerable<VariableValueHolder>)e.NewValue);

    /// <summary>
    /// DefaultValues changes follow the same path as Variables changes.
    /// </summary>
    protected virtual void DefaultValuesChanged(IEnumerable<VariableValueHolder> oldValue, IEnumerable<VariableValueHolder> newValue) => GenerateEntryHolders();

    public static readonly DependencyProperty TargetsProperty = DependencyProperty.Register(nameof(Targets), typeof(IEnumerable<LinkableItem>), typeof(VariableValueDialog),
        new PropertyMetadata(default(IEnumerable<LinkableItem>), TargetsChanged));

    public IEnumerable<LinkableItem> Targets
    {
        get => (IEnumerable<LinkableItem>)GetValue(TargetsProperty);
        set => SetValue(TargetsProperty, value);
    }

    private static void TargetsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((VariableValueDialog)d).TargetsChanged((IEnumerable<LinkableItem>)e.OldValue, (IEnumerable<LinkableItem>)e.NewValue);

    /// <summary>
    /// Targets changes likewise trigger a full rebuild.
    /// </summary>
    protected virtual void TargetsChanged(IEnumerable<LinkableItem> oldValue, IEnumerable<LinkableItem> newValue) => GenerateEntryHolders();

    /// <summary>
    /// Empty here, so a plain VariableValueDialog never produces EntryHolders or a Heading;
    /// VariableValueMultipleVariablesDialog overrides it to supply both.
    /// </summary>
    protected virtual void GenerateEntryHolders()
    {

    }

    /// <summary>
    /// Has no change callback: this is output written by GenerateEntryHolders and returned to
    /// callers after the dialog closes with OK.
    /// </summary>
    public static readonly DependencyProperty EntryHoldersProperty = DependencyProperty.Register(nameof(EntryHolders), typeof(IEnumerable<EntryHolder>), typeof(VariableValueDialog),
        new PropertyMetadata(default(IEnumerable<EntryHolder>)));

    public IEnumerable<EntryHolder> EntryHolders
    {
        get => (IEnumerable<EntryHolder>)GetValue(EntryHoldersProperty);
        set => SetValue(EntryHoldersProperty, value);
    }

    /// <summary>
    /// Also written by the regeneration hook; the service reads it for the modal box title.
    /// </summary>
    public static readonly DependencyProperty HeadingProperty = DependencyProperty.Register(nameof(Heading), typeof(string), typeof(VariableValueDialog),
        new PropertyMetadata(default(string)));

    public string Heading
    {
        get => (string)GetValue(HeadingProperty);
        set => SetValue(HeadingProperty, value);
    }

}

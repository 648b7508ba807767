/*
 * Entry for a Text variable, with a bindable string Value copied from an existing holder when one
 * is given. SetVariableValue wraps the current Value in a new TextVariableValueHolder and stores
 * it as VariableValue.
 */
using System.Windows;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.DragAndDrop.VariableValues;

public class TextEntryHolder : EntryHolder
{
    public TextEntryHolder(Tag variable, LinkableItem? target, string? name, TextVariableValueHolder? existingValue) : base(variable, target, name)
    {
        if (existingValue != null)
        {
            Value = existingValue.Value;
        }
    }

    /// <summary>
    /// Defaults to null, so with no existing value SetVariableValue passes null text to the holder.
    /// </summary>
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(string), typeof(TextEntryHolder), new PropertyMetadata(default(string)));

    public string? Value
    {
        get => (string?)GetValue(ValueProperty); 
        set => SetValue(ValueProperty, value);
    }

    public override void SetVariableValue()
    {
        VariableValue = new TextVariableValueHolder(Value);
    }
}

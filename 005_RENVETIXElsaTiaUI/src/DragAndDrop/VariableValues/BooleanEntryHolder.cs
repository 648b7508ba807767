/*
 * Entry for a Boolean variable: the constructor copies an existing value into the bindable Value,
 * which is false otherwise. SetVariableValue replaces VariableValue with a new
 * BooleanVariableValueHolder built from the current Value.
 */
using System.Windows;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.DragAndDrop.VariableValues;

public class BooleanEntryHolder : EntryHolder
{
    public BooleanEntryHolder(Tag variable, LinkableItem? target, string? name, BooleanVariableValueHolder? existingValue)
        : base(variable, target, name)
    {
        if (existingValue != null)
        {
            Value = existingValue.Value;
        }
    }

    /// <summary>
    /// Registered as a dependency property so the UI can bind and edit Value; the default is false.
    /// </summary>
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(bool), typeof(BooleanEntryHolder), new PropertyMetadata(default(bool)));

    public bool Value
    {
        get => (bool)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public override void SetVariableValue()
    {
        VariableValue = new BooleanVariableValueHolder(Value);
    }
}

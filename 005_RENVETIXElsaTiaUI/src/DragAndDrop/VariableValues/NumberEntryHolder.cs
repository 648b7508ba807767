/*
 * Entry for a Number variable, holding a bindable double Value that starts at 0 or at the existing
 * holder's value. SetVariableValue stores a new NumberVariableValueHolder built from the current
 * Value as VariableValue.
 */
using System.Windows;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.UI.DragAndDrop.VariableValues;

public class NumberEntryHolder : EntryHolder
{
    /// <summary>
    /// A dependency property, so a bound editor can update Value directly; the default is 0.
    /// </summary>
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(double), typeof(NumberEntryHolder), new PropertyMetadata(default(double)));

    public NumberEntryHolder(Tag variable, LinkableItem? target, string? name, NumberVariableValueHolder? existingValue) : base(variable, target, name)
    {
        if (existingValue != null)
        {
            Value = existingValue.Value;
        }
    }

    public double Value
    {
        get => (double)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public override void SetVariableValue()
    {
        VariableValue = new NumberVariableValueHolder(Value);
    }
}

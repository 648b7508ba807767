/*
 * Shared base for the date, time and date-time entries, holding one bindable DateTime Value. The
 * constructor fills it from an existing holder when one is given, and each subclass only chooses
 * which value holder SetVariableValue creates.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.DragAndDrop.VariableValues;

public abstract class DataTimeEntryHolderBase : EntryHolder
{
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(DateTime), typeof(DataTimeEntryHolderBase), new PropertyMetadata(default(DateTime)));

    public DateTime Value
    {
        get => (DateTime)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public DataTimeEntryHolderBase(Tag variable, LinkableItem? target, string? name, DateTimeVariableValueHolder? existingValue)
        : base(variable, target, name)
    {
        if (existingValue != null) { Value = existingValue.Value; }
    }
}

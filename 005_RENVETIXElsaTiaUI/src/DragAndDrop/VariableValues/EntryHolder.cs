/*
 * Base of the bindable editors for variable values. ForVarable and ForTarget both call Create and
 * differ only in the label passed as Name: the variable's Name or the target's DisplayName. Create
 * picks the subclass from the variable's VariableType and seeds it from an existing holder. Each
 * subclass keeps the edited value in its own Value property, and SetVariableValue turns it into a
 * new VariableValueHolder in VariableValue. Callers therefore edit Value first and call
 * SetVariableValue before reading VariableValue.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.UI.DragAndDrop.VariableValues;

public abstract class EntryHolder : DependencyObject
{
    public static readonly DependencyProperty VariableProperty = DependencyProperty.Register(
        nameof(Variable), typeof(Tag), typeof(EntryHolder), new PropertyMetadata(default(Tag)));

    public static readonly DependencyProperty TargetProperty = DependencyProperty.Register(
        nameof(Target), typeof(LinkableItem), typeof(EntryHolder), new PropertyMetadata(default(LinkableItem), TargetChanged));

    public static readonly DependencyProperty NameProperty = DependencyProperty.Register(
        nameof(Name), typeof(string), typeof(EntryHolder), new PropertyMetadata(default(string)));

    /// <summary>
    /// Registered under the name VariableValue, not the field's name, so bindings must use
    /// VariableValue.
    /// </summary>
    public static readonly DependencyProperty VariableValueHolderProperty = DependencyProperty.Register(
        nameof(VariableValue), typeof(VariableValueHolder), typeof(EntryHolder), new PropertyMetadata(default(VariableValueHolder)));

    public static EntryHolder? ForVarable(Tag? variable, LinkableItem? target, VariableValueHolder? existingValue = default)
    {
        return Create(variable, target, variable?.Name, existingValue);
    }

    public static EntryHolder? ForTarget(Tag? variable, LinkableItem? target, VariableValueHolder? existingValue = default)
    {
        return Create(variable, target, target?.DisplayName, existingValue);
    }

    private static EntryHolder? Create(Tag? variable, LinkableItem? target, string? name, VariableValueHolder? existingValue)
    {
        // Anything that is not a variable, including a null tag, yields no entry.
        if (variable == null || variable.EffectiveType != EffectiveType.Variable)
        {
            return null;
        }

        // existingValue is cast with as, so a holder of the wrong kind becomes null and the entry
        // starts at its default value. A VariableType with no case here falls through to null.
        switch (variable.VariableType)
        {
            case VariableType.Text:
                return new TextEntryHolder(variable, target, name, existingValue as TextVariableValueHolder);
            
            case VariableType.Number:
                return new NumberEntryHolder(variable, target, name, existingValue as NumberVariableValueHolder);
            
            case VariableType.Boolean: 
                return new BooleanEntryHolder(variable, target, name, existingValue as BooleanVariableValueHolder);
            
            case VariableType.Date: 
                return new DateEntryHolder(variable, target, name, existingValue as DateVariableValueHolder);
            
            case VariableType.Time: 
                return new TimeEntryHolder(variable, target, name, existingValue as TimeVariableValueHolder);
            
            case VariableType.DateTime: 
                return new DataTimeEntryHolder(variable, target, name, existingValue as DateTimeVariableValueHolder);
        }

        return null;
    }

    protected EntryHolder(Tag variable, LinkableItem? target, string? name)
    {
        // Both the variable and the target go through Contract.RequiresNotNull, even though target
        // is declared nullable.
        Contract.RequiresNotNull(variable, nameof(variable));
        Contract.RequiresNotNull(target, nameof(target));

        Variable = variable;
        Target   = target;
        Name     = name;
    }

    private static void TargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var entryHolder = (EntryHolder)d;
    }

    public Tag Variable
    {
        get => (Tag)GetValue(VariableProperty);
        set => SetValue(VariableProperty, value);
    }

    public LinkableItem? Target
    {
        get => (LinkableItem?)GetValue(TargetProperty);
        set => SetValue(TargetProperty, value);
    }

    public string? Name
    {
        get => (string?)GetValue(NameProperty);
        set => SetValue(NameProperty, value);
    }

    /// <summary>
    /// Holds the registered default, null, until SetVariableValue or a caller assigns it.
    /// </summary>
    public VariableValueHolder? VariableValue
    {
        get => (VariableValueHolder?)GetValue(VariableValueHolderProperty);
        set => SetValue(VariableValueHolderProperty, value);
    }

    /// <summary>
    /// Implementations replace VariableValue with a fresh holder built from their current Value.
    /// </summary>
    public abstract void SetVariableValue();
}

/*
 * Entry for a Date variable: it reuses the DateTime Value of its base, and SetVariableValue stores
 * a new DateVariableValueHolder built from it as VariableValue.
 */
using System.Windows;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.DragAndDrop.VariableValues;

public class DateEntryHolder : DataTimeEntryHolderBase
{
    public DateEntryHolder(Tag variable, LinkableItem? target, string? name, DateVariableValueHolder? existingValue) : base(variable, target, name, existingValue)
    {
    }

    public override void SetVariableValue()
    {
        VariableValue = new DateVariableValueHolder(Value);
    }
}

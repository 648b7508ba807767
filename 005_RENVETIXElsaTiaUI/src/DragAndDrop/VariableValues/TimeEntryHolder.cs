/*
 * Entry for a Time variable: it uses the base DateTime Value, and SetVariableValue stores a new
 * TimeVariableValueHolder built from it as VariableValue.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.DragAndDrop.VariableValues;

public class TimeEntryHolder : DataTimeEntryHolderBase
{
    public TimeEntryHolder(Tag variable, LinkableItem? target, string? name, TimeVariableValueHolder? existingValue)
        :  base(variable, target, name, existingValue)
    {
    }

    public override void SetVariableValue()
    {
        VariableValue = new TimeVariableValueHolder(Value);
    }
}

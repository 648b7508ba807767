/*
 * Entry for a DateTime variable: the base class supplies Value and its initial copy, and
 * SetVariableValue stores a new DateTimeVariableValueHolder built from the current Value as
 * VariableValue.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.DragAndDrop.VariableValues;

public class DataTimeEntryHolder : DataTimeEntryHolderBase
{
    public DataTimeEntryHolder(Tag variable, LinkableItem? target, string? name, DateTimeVariableValueHolder? existingValue)
        :  base(variable, target, name, existingValue)
    {
    }

    public override void SetVariableValue()
    {
        VariableValue = new DateTimeVariableValueHolder(Value);
    }
}

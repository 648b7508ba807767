/*
 * Validation error for a refused rename of a variable value tag. The constructor rejects null and
 * stores the tag, and the message is a fixed localized string.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    public class VariableValueNotRenamableError : ValidationError
    {
        public VariableValueNotRenamableError(Tag variableValue)
        {
            Contract.RequiresNotNull(variableValue, nameof(variableValue));

            VariableValue = variableValue;
        }

        public Tag VariableValue { get; }

        public override UiString DefaultErrorText =>
            UiStrings.VariableValueNotRenamableError__Cannot_rename_a_variable_value〳Period〵.UiString();
    }
}

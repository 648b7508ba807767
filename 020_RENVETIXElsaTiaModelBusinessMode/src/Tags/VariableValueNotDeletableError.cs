/*
 * Validation error for a refused deletion of a variable value tag. The constructor rejects null
 * and stores the tag, and the message is a fixed localized string.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    public class VariableValueNotDeletableError : ValidationError
    {
        public VariableValueNotDeletableError(Tag variableValue)
        {
            Contract.RequiresNotNull(variableValue, nameof(variableValue));

            VariableValue = variableValue;
        }

        public Tag VariableValue { get; }

        public override UiString DefaultErrorText =>
            UiStrings.VariableValueNotDeletableError__Cannot_delete_a_variable_value〳Period〵.UiString();
    }
}

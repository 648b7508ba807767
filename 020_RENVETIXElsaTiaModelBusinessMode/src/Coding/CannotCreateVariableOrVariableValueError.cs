/*
 * Validation error whose default text says that a variable or variable value cannot be created.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public class CannotCreateVariableOrVariableValueError : ValidationError
    {
        public override UiString DefaultErrorText => UiStrings.CannotCreateVariableOrVariableValueError__Cannot_create_a_variable_or_variable_value_for_a.UiString();
    }
}

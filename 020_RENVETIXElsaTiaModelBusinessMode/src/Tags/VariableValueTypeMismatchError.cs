/*
 * Validation error for a variable given a value of the wrong type. It stores the non-null variable
 * and the offending ValueType for the message.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    public sealed class VariableValueTypeMismatchError : ValidationError
    {
        public VariableValueTypeMismatchError(Tag variable, ValueType valueType)
        {
            Contract.RequiresNotNull(variable, nameof(variable));
            Variable = variable;
            ValueType = valueType;
        }

        public Tag Variable { get; }
        public ValueType ValueType { get; }

        /// <summary>
        /// Fills the format with the variable's name, its declared VariableType and the given
        /// ValueType, in that order.
        /// </summary>
        public override UiString DefaultErrorText =>
            string.Format(UiStrings
                .VariableValueTypeMismatchError__Code_〳Apos〵〳0〵〳Apos〵_expects_a_subcode_of_type_〳Apos〵〳1〵〳Apos〵_but, Variable.Name,
                Variable.VariableType, ValueType).UiString();
    }
}

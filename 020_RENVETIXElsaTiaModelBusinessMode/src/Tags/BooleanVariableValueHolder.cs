/*
 * Holds a boolean for a tag variable. It matches tags, names the value and writes it into a tag by
 * way of the coerced-value and override hooks of the generic base. Any tag variable is accepted as
 * valid.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    public sealed class BooleanVariableValueHolder : VariableValueHolder<bool>
    {
        public BooleanVariableValueHolder(bool value)
            : base(value)
        {
        }

        public override VariableType Type => VariableType.Boolean;

        protected override bool IsValidForOverride(Tag variable)
        {
            return true;
        }

        protected override Predicate<Tag> GetFindValuePredicateOverride(Tag variable)
        {
            // The value is coerced once for the given variable, and the returned predicate
            // captures it, so each call of the predicate compares against that same boolean.
            bool valueToFind = GetCoercedValueFor(variable);

            return (tag) => tag.BooleanValue == valueToFind;
        }

        protected override string GetNameOverride(Tag variable, CultureInfo culture)
        {
            // Shows the held Value, not a coerced one, as the localized Yes or No text; the
            // culture argument is not consulted.
            return (string)(Value ? 
                UiStrings.Global__Yes.UiString() : 
                UiStrings.Global__No.UiString());
        }

        protected override void SetValueOverride(Tag value)
        {
            // The value is coerced against the tag's parent, which is treated as the variable that
            // owns this tag value.
            value.BooleanValue = GetCoercedValueFor(value.Parent);
        }
    }
}

/*
 * Base for typed wrappers around a variable's value. Here a variable is a tag whose EffectiveType
 * is VariableType, and its values are child tags whose EffectiveType is Variable. FromTag builds
 * the matching holder from an existing value tag. The public methods check their tag argument and
 * then hand off to protected overrides that each value type supplies. The generic subclass stores
 * the raw value and coerces it against a variable; subclasses use that for validity, lookup
 * predicates, display names and writing into a value tag.
 */
using System;
using System.Globalization;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    public abstract class VariableValueHolder
    {
        /// <summary>
        /// SetValue compares this with a value tag's VariableType, so it must equal the
        /// VariableType that FromTag maps to this subclass.
        /// </summary>
        public abstract VariableType Type { get; }

        protected abstract bool IsValidForOverride(Tag variable);
        protected abstract Predicate<Tag> GetFindValuePredicateOverride(Tag variable);
        protected abstract string GetNameOverride(Tag variable, CultureInfo culture);
        protected abstract void SetValueOverride(Tag value);

        /// <summary>
        /// Returns null for a null tag, a tag that is not a value, or an unmapped VariableType.
        /// DateTime, TimeOfDay and Date all read DateTimeValue.
        /// </summary>
        public static VariableValueHolder FromTag(Tag tag)
        {
            if (tag == null)
            {
                return null;
            }
            if (tag.EffectiveType != EffectiveType.Variable)
            {
                return null;
            }
            switch (tag.VariableType)
            {
                case VariableType.Text:
                    return new TextVariableValueHolder(tag.TextValue);
                case VariableType.Number:
                    return new NumberVariableValueHolder(tag.NumberValue);
                case VariableType.YesNo:
                    return new BooleanVariableValueHolder(tag.BooleanValue);
                case VariableType.DateTime:
                    return new DateTimeVariableValueHolder(tag.DateTimeValue);
                case VariableType.TimeOfDay:
                    return new TimeVariableValueHolder(tag.DateTimeValue);
                case VariableType.Date:
                    return new DateVariableValueHolder(tag.DateTimeValue);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Throws for a null tag, or for one that is not a variable definition, before asking the
        /// subclass.
        /// </summary>
        public bool IsValidFor(Tag variable)
        {
            Contract.RequiresNotNull(variable, nameof(variable));
            if (variable.EffectiveType != EffectiveType.VariableType)
            {
                throw new ArgumentOutOfRangeException(nameof(variable));
            }
            return IsValidForOverride(variable);
        }

        public Func<Tag, bool> GetFindValuePredicate(Tag variable)
        {
            Contract.RequiresNotNull(variable, nameof(variable));
            if (variable.EffectiveType != EffectiveType.VariableType)
            {
                throw new ArgumentOutOfRangeException(nameof(variable));
            }
            // The type-specific test is joined to the shared checks below, so it only runs on
            // value tags of this variable.
            var valuePredicate = GetFindValuePredicateOverride(variable);
            return GetFindValuesPredicate(variable, valuePredicate);
        }

        /// <summary>
        /// Matches every value of the variable, whatever its content.
        /// </summary>
        public static Func<Tag, bool> GetFindValuesPredicate(Tag variable)
        {
            return GetFindValuesPredicate(variable, null);
        }

        private static Func<Tag, bool> GetFindValuesPredicate(Tag variable, Predicate<Tag> innerPredicate = null)
        {
            Contract.RequiresNotNull(variable, nameof(variable));
            if (variable.EffectiveType != EffectiveType.VariableType)
            {
                throw new ArgumentOutOfRangeException(nameof(variable));
            }
            // Read once here; the returned predicate compares against this captured type and does
            // not reread the variable.
            var variableType = variable.VariableType;
            innerPredicate = innerPredicate ?? (_ => true);
            // The parent must be this exact variable instance. A null candidate yields false and
            // does not throw.
            return tag =>
                tag != null
                && tag.EffectiveType == EffectiveType.Variable
                && tag.VariableType == variableType
                && ReferenceEquals(tag.Parent, variable)
                && innerPredicate(tag);
        }

        public string GetName(Tag variable, CultureInfo culture = null)
        {
            Contract.RequiresNotNull(variable, nameof(variable));
            if (variable.EffectiveType != EffectiveType.VariableType)
            {
                throw new ArgumentOutOfRangeException(nameof(variable));
            }
            // A null culture means the current thread culture.
            return GetNameOverride(variable, culture ?? CultureInfo.CurrentCulture);
        }

        public void SetValue(Tag value)
        {
            Contract.RequiresNotNull(value, nameof(value));
            if (value.EffectiveType != EffectiveType.Variable)
            {
                throw new ArgumentOutOfRangeException(nameof(value));
            }
            // Rejects a value tag whose type differs from this holder's Type, e.g. a text holder
            // cannot write into a Number value.
            if (value.VariableType != Type)
            {
                throw new ArgumentOutOfRangeException(nameof(value));
            }
            SetValueOverride(value);
        }
    }


    public abstract class VariableValueHolder<TValue> : VariableValueHolder
    {
        /// <summary>
        /// The raw value given at construction; coercion returns a new result and leaves this as it
        /// is.
        /// </summary>
        public TValue Value { get; }

        protected VariableValueHolder(TValue value)
        {
            Value = value;
        }

        /// <summary>
        /// Checks the variable like the other public methods, then returns the subclass's coercion.
        /// </summary>
        public TValue GetCoercedValueFor(Tag variable)
        {
            Contract.RequiresNotNull(variable, nameof(variable));
            if (variable.EffectiveType != EffectiveType.VariableType)
            {
                throw new ArgumentOutOfRangeException(nameof(variable));
            }
            return GetCoercedValueForOverride(variable);
        }

        /// <summary>
        /// By default returns Value unchanged; subclasses override this to normalise it, e.g. by
        /// trimming text.
        /// </summary>
        protected virtual TValue GetCoercedValueForOverride(Tag variable)
        {
            return Value;
        }
    }
}

using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Validation;

/// <summary>
/// Fluent checks on a value: <c>Validate(value).IsNot(bad).OrThrow(v =&gt; new Exception(...))</c>.
/// Conditions are collected one after another; <see cref="Check{TValue}.OrThrow"/> throws the given
/// exception when any of them failed.
/// </summary>
public static class Validator
{
    /// <summary>
    /// Starts a check of <paramref name="value"/>; no condition has failed yet.
    /// </summary>
    public static Check<TValue> Validate<TValue>(TValue value) => new Check<TValue>(value, true);

    /// <summary>
    /// A value under check and whether all conditions so far held.
    /// </summary>
    public readonly struct Check<TValue>
    {
        public TValue Value { get; }

        public bool IsValid { get; }

        internal Check(TValue value, bool isValid)
        {
            Value = value;
            IsValid = isValid;
        }

        /// <summary>
        /// Fails when the value equals <paramref name="other"/> (default equality).
        /// </summary>
        public Check<TValue> IsNot(TValue other) =>
            new Check<TValue>(Value, IsValid && !EqualityComparer<TValue>.Default.Equals(Value, other));

        /// <summary>
        /// Throws the exception made by <paramref name="exceptionFactory"/> when a condition failed;
        /// otherwise returns the value.
        /// </summary>
        public TValue OrThrow(Func<Check<TValue>, Exception> exceptionFactory)
        {
            if (!IsValid)
                throw exceptionFactory(this);
            return Value;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Argument checks that hand the checked value on, so that they can be chained.
    /// </summary>
    public static class GuardExtensions
    {
        /// <summary>
        /// Throws <see cref="ArgumentNullException"/> when the value is null; else returns it.
        /// </summary>
        public static T MustNotBeNull<T>(this T value, string parameterName = null) where T : class
        {
            return value ?? throw new ArgumentNullException(parameterName ?? nameof(value));
        }

        /// <summary>
        /// Throws <see cref="ArgumentException"/> when the sequence is empty or holds a null; else
        /// returns it.
        /// </summary>
        public static IEnumerable<T> MustNotBeEmptyOrContainNulls<T>(this IEnumerable<T> value, string parameterName = null) where T : class
        {
            if (!value.Any())
            {
                throw new ArgumentException("The collection must not be empty.", parameterName ?? nameof(value));
            }

            if (value.Any(item => item == null))
            {
                throw new ArgumentException("The collection must not contain null.", parameterName ?? nameof(value));
            }

            return value;
        }
    }
}

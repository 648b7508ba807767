using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Comparisons of a value against a list of values.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// True when the value equals one of the options (by the default equality of its type).
        /// </summary>
        public static bool IsOneOf<TValue>(this TValue value, params TValue[] options)
        {
            return options != null && options.Contains(value, EqualityComparer<TValue>.Default);
        }
    }
}

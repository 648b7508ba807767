using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Common.Collections
{
    /// <summary>
    /// Compares references only, ignoring any Equals or GetHashCode override, for use in sets and
    /// dictionaries keyed by object identity.
    /// </summary>
    public sealed class IdentityComparer<TItem> : IEqualityComparer<TItem>, IEqualityComparer
    where TItem : class
    {
        // ReSharper disable once PossibleInterfaceMemberAmbiguity
        public static readonly IdentityComparer<TItem> Default = new IdentityComparer<TItem>();

        /// <summary>
        ///     Determines whether the specified objects are equal.
        /// </summary>
        public bool Equals(TItem x, TItem y)
        {
            return x == y;
        }

        /// <summary>
        ///     Determines whether the specified objects are equal.
        /// </summary>
        bool IEqualityComparer.Equals(object x, object y)
        {
            return x == y;
        }

        /// <summary>
        ///     Returns a hash code for the specified object.
        /// </summary>
        public int GetHashCode(TItem obj)
        {
            // Uses the runtime identity hash so it agrees with reference equality even when the
            // type overrides GetHashCode.
            return RuntimeHelpers.GetHashCode(obj);
        }

        /// <summary>
        ///     Returns a hash code for the specified object.
        /// </summary>
        int IEqualityComparer.GetHashCode(object obj)
        {
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
}

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common.Internal;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// The <see cref="Contract"/> checks in extension form, e.g. <c>session.RequiresNotNull(nameof(session))</c>.
    /// Each one hands over to the <see cref="Contract"/> method of the same name. They live apart
    /// from <see cref="Contract"/> so that files importing it with <c>using static</c> can still
    /// call its methods by their simple names.
    /// </summary>
    public static class ContractExtensions
    {
        /// <summary>
        /// Checks the value like <see cref="Contract.RequiresNotNull{TValue}"/> and hands it back,
        /// so that it can be assigned in one step, e.g. <c>Session = session.RequiresNotNull();</c>.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TValue RequiresNotNull<TValue>([ValidatedNotNull] this TValue value, [CallerArgumentExpression(nameof(value))] string name = null)
        {
            Contract.RequiresNotNull(value, name);
            return value;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RequiresNotEmpty<TValue>([ValidatedNotNull] this TValue[] value, [CallerArgumentExpression(nameof(value))] string name = null)
            => Contract.RequiresNotEmpty(value, name);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RequiresNotEmptyOrWhiteSpace(this string value, [CallerArgumentExpression(nameof(value))] string name = null)
            => Contract.RequiresNotEmptyOrWhiteSpace(value, name);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CollectionMayNotContainNulls<TValue>(this IEnumerable<TValue> collection, [CallerArgumentExpression(nameof(collection))] string name = null)
            where TValue : class
            => Contract.CollectionMayNotContainNulls(collection, name);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ParameterNotUsed<TValue>(this TValue value)
            => Contract.ParameterNotUsed(value);
    }
}

/*
 * Declares precondition helpers that callers place at method entry: not-null and null checks,
 * non-empty strings, Guids and arrays, type checks, collection content, equality, and true/false
 * conditions. Every method body here is empty, so a call never throws and never inspects what it
 * is given. The call states intent at the call site, and its arguments are still evaluated before
 * the call. Overloads whose name parameter carries CallerArgumentExpression let callers omit the
 * label, because the compiler fills in the argument's source text. The others take the name
 * explicitly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common.Internal;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Every member is marked AggressiveInlining, which asks the JIT to inline these empty calls
    /// into their callers. Callers such as AssemblyInitializerAttribute and the collection
    /// extensions pass nameof(...) explicitly even where CallerArgumentExpression would supply it.
    /// </summary>
    public static class Contract
    {
        #region ////////////////  Instance Members ////////////////

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RequiresNotNull<TValue>([ValidatedNotNull] TValue value, [CallerArgumentExpression(nameof(value))] string name = null)
        {
        }

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RequiresNot<TException>(bool condition, string message)
            where TException : Exception
        {
        }

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RequiresNull<TValue>(TValue value, string name)
        {
        }

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RequiresNotEmpty(string value, string name)
        {
        }

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RequiresNotEmpty(Guid value, string name)
        {
        }

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RequiresNotEmpty<TValue>([ValidatedNotNull] TValue[] value, string name)
        {
        }

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RequiresNotEmptyOrWhiteSpace(string parameter, [CallerArgumentExpression(nameof(parameter))] string parameterName = null)
        {
        }

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RequiresType<TValue, TRequired>(TValue value, string name)
        {
        }

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CollectionMayNotContainNulls<TValue>(IEnumerable<TValue> collection, [CallerArgumentExpression(nameof(collection))] string name = null)
            where TValue : class
        {
        }

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CollectionMayNotContainNullOrEmpty(IEnumerable<string> collection, string name)
        {
        }

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CollectionMayNotContainNullOrWhiteSpaces(IEnumerable<string> collection, [CallerArgumentExpression(nameof(collection))] string name = null)
        {
        }

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CollectionMustContainValues<TValue>(IEnumerable<TValue> collection, [CallerArgumentExpression(nameof(collection))] string name = null)
        {
        }

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CollectionMustContainValues<TValue>(IReadOnlyCollection<TValue> collection, [CallerArgumentExpression(nameof(collection))] string name = null)
        {
        }

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ParameterNotUsed<TValue>(TValue value)
        {
            // Nothing to do here
        }

        // ------------------------------
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RequiresEqual<TValue>(TValue expectedValue, TValue givenValue) 
            where TValue : class
        {
        }

        /// <summary>
        /// This overload exists because int does not satisfy the class constraint on the generic
        /// RequiresEqual, so integer arguments bind here instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RequiresEqual(int expectedValue, int givenValue)
        {
        }

        /// <summary>
        /// Unlike RequiresNotNull, this overload takes its name without a CallerArgumentExpression
        /// default, so every caller must supply the label itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RequiresTrue(bool condition, string name)
        {
        }

        /// <summary>
        /// Mirrors RequiresTrue with an explicit name. Its body is empty as well, so passing true
        /// here has no effect at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RequiresFalse(bool condition, string name)
        {
        }

        #endregion /////////////  Instance Members  ////////////////
    }
}

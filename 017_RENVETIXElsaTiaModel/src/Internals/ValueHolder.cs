/*
 * Boxes a single value in a mutable public field, so holders of the same instance see each other's
 * updates.
 */
using System.Collections.Concurrent;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.Internals
{
    public class ValueHolder<TValue>
    {
        public TValue Value;
        /// <summary>
        /// Leaves Value at default(TValue).
        /// </summary>
        public ValueHolder() { }
        public ValueHolder(TValue value) { this.Value = value; }
    }
}

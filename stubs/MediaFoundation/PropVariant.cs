// Stand-in for the Media Foundation wrapper's PROPVARIANT classes (MediaFoundation.ConstPropVariant,
// PropVariant): a value of one of the types that Media Foundation attributes hold (UINT32 as int,
// UINT64 as long, double, GUID, string, byte array), here kept as a managed object.
using System;

namespace MediaFoundation
{
    /// <summary>
    /// A read-only PROPVARIANT value.
    /// </summary>
    public class ConstPropVariant : IDisposable
    {
        /// <summary>The value; null when empty.</summary>
        protected internal object Value;

        public ConstPropVariant()
        {
        }

        public ConstPropVariant(object value)
        {
            Value = value;
        }

        /// <summary>The value as a managed object (null when empty).</summary>
        public object GetValue() => Value;

        public virtual void Dispose()
        {
            Value = null;
        }

        public override string ToString() => Value?.ToString() ?? string.Empty;
    }

    /// <summary>
    /// A PROPVARIANT value that a call fills.
    /// </summary>
    public class PropVariant : ConstPropVariant
    {
        public PropVariant()
        {
        }

        public PropVariant(long value) : base(value)
        {
        }

        public PropVariant(int value) : base(value)
        {
        }

        public PropVariant(string value) : base(value)
        {
        }

        public PropVariant(Guid value) : base(value)
        {
        }

        internal void Set(object value) => Value = value;
    }
}

// Stand-in for the Media Foundation wrapper's attribute store (MediaFoundation.Attributes,
// Attributes<T>), with the typed getters and setters that parts 044 and 002 call. Values are kept
// as Media Foundation keeps them: UINT32 (also booleans and enums) as int, UINT64 (also times and
// packed pairs) as long, GUIDs and strings.
using System;
using System.Collections.Generic;
using MediaFoundation.Core.Interfaces;
using MediaFoundation.Misc.Classes;

namespace MediaFoundation
{
    /// <summary>
    /// Base wrapper of objects that hold attributes (IMFAttributes).
    /// </summary>
    public abstract class Attributes<TInterface> : COM<TInterface> where TInterface : class, IMFAttributes
    {
        protected Attributes(nint unknown) : base(unknown)
        {
        }

        private object GetOrNull(Guid key)
        {
            using var value = new PropVariant();
            int result = Interface.GetItem(key, value);
            if (result == MFError.MF_E_ATTRIBUTENOTFOUND)
                return null;
            COM.ThrowIfNotOK(result);
            return value.GetValue();
        }

        private void Set(Guid key, object value)
        {
            using var item = new ConstPropVariant(value);
            COM.ThrowIfNotOK(Interface.SetItem(key, item));
        }

        /// <summary>A UINT32 attribute, or null when the object doesn't have it.</summary>
        public int? GetInt32OrNull(Guid key) => GetOrNull(key) is int value ? value : null;

        /// <summary>A UINT64 attribute, or null when the object doesn't have it.</summary>
        public long? GetInt64OrNull(Guid key) => GetOrNull(key) is long value ? value : null;

        /// <summary>A UINT32 attribute read as a boolean, or null when the object doesn't have it.</summary>
        public bool? GetBooleanOrNull(Guid key) => GetOrNull(key) is int value ? value != 0 : null;

        /// <summary>A string attribute, or null when the object doesn't have it.</summary>
        public string GetStringOrNull(Guid key) => GetOrNull(key) as string;

        /// <summary>A GUID attribute, or null when the object doesn't have it.</summary>
        public Guid? GetGuidOrNull(Guid key) => GetOrNull(key) is Guid value ? value : null;

        /// <summary>A UINT64 attribute read as a time (100-nanosecond units), or null.</summary>
        public Time? GetTimeOrNull(Guid key) => GetOrNull(key) is long value ? new Time(value) : null;

        /// <summary>A UINT64 attribute read as two packed 32-bit values, or null.</summary>
        public Int32Int32? GetUpperLowerInt32OrNull(Guid key) => GetOrNull(key) is long value ? Int32Int32.Unpack(value) : null;

        public void SetInt32(Guid key, int value) => Set(key, value);

        public void SetInt32<TEnum>(Guid key, TEnum value) where TEnum : struct, Enum => Set(key, Convert.ToInt32(value));

        public void SetBoolean(Guid key, bool value) => Set(key, value ? 1 : 0);

        public void SetString(Guid key, string value) => Set(key, value);

        public void SetGuid(Guid key, Guid value) => Set(key, value);

        public void SetUpperLowerInt32(Guid key, Int32Int32 value) => Set(key, value.Packed);

        /// <summary>Sets an object (IUnknown) attribute.</summary>
        public void SetObject(Guid key, object value) => Set(key, value);
    }

    /// <summary>
    /// Wrapper of an attribute store. Made with no arguments it is a new, empty store that is itself
    /// an IMFAttributes, the base of managed objects that Media Foundation calls (such as an
    /// activation object).
    /// </summary>
    public class Attributes : Attributes<IMFAttributes>, IMFAttributes
    {
        private Attributes(nint unknown) : base(unknown)
        {
        }

        /// <summary>A new, empty attribute store.</summary>
        public Attributes() : base(Native.Add(new AttributeStore()))
        {
        }

        public int GetItem(Guid guidKey, PropVariant value) => Interface.GetItem(guidKey, value);

        public int SetItem(Guid guidKey, ConstPropVariant value) => Interface.SetItem(guidKey, value);

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static Attributes FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            Attributes result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>A new, empty attribute store (MFCreateAttributes).</summary>
        public static Attributes Create(int count = 0)
        {
            nint unknown = Native.Add(new AttributeStore());
            return FromUnknown(ref unknown);
        }
    }

    /// <summary>
    /// The stand-in's attribute store, the base of its objects that hold attributes.
    /// </summary>
    internal class AttributeStore : IMFAttributes
    {
        private readonly Dictionary<Guid, object> Items = new();

        public int GetItem(Guid guidKey, PropVariant value)
        {
            lock (Items)
            {
                if (!Items.TryGetValue(guidKey, out object item))
                    return MFError.MF_E_ATTRIBUTENOTFOUND;
                value?.Set(item);
                return 0;
            }
        }

        public int SetItem(Guid guidKey, ConstPropVariant value)
        {
            lock (Items)
                Items[guidKey] = value?.GetValue();
            return 0;
        }

        /// <summary>Sets a value where it is known (null leaves the attribute out).</summary>
        internal void Put(Guid key, object value)
        {
            if (value != null)
                lock (Items)
                    Items[key] = value;
        }

        internal object Peek(Guid key)
        {
            lock (Items)
                return Items.TryGetValue(key, out object value) ? value : null;
        }
    }
}

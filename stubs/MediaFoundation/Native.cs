// Part of the Media Foundation stand-in: the table behind the "IUnknown pointers" that the wrappers
// pass around. Each handle is one reference to a managed object that stands in for a Media
// Foundation COM object.
using System.Collections.Generic;
using System.Threading;

namespace MediaFoundation
{
    internal static class Native
    {
        private static readonly Dictionary<nint, object> Objects = new();
        private static long Next = 0x10000;

        /// <summary>A new reference (handle) to the object.</summary>
        public static nint Add(object value)
        {
            nint handle = (nint)Interlocked.Add(ref Next, 16);
            lock (Objects)
                Objects[handle] = value;
            return handle;
        }

        /// <summary>The object of a handle; null for the zero handle or a released one.</summary>
        public static object Get(nint handle)
        {
            if (handle == 0)
                return null;
            lock (Objects)
                return Objects.TryGetValue(handle, out object value) ? value : null;
        }

        /// <summary>Drops the reference and zeroes the handle.</summary>
        public static void Release(ref nint handle)
        {
            if (handle == 0)
                return;
            lock (Objects)
                Objects.Remove(handle);
            handle = 0;
        }
    }
}

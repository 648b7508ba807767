// Stand-in for the Media Foundation wrapper's PROPERTYKEY (MediaFoundation.PropertyKey), which part
// 002's shell property declarations pass to the Windows property system.
using System;
using System.Runtime.InteropServices;

namespace MediaFoundation
{
    /// <summary>
    /// A property key: the property set's GUID and the property's identifier in it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class PropertyKey
    {
        public Guid fmtid;
        public int pID;

        public PropertyKey()
        {
        }

        public PropertyKey(Guid formatId, int propertyId)
        {
            fmtid = formatId;
            pID = propertyId;
        }
    }
}

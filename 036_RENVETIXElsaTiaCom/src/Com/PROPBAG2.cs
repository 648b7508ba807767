/*
 * Mirrors the COM PROPBAG2 structure for interop. The variant type is stored as a raw short and
 * exposed as VarEnum through vt.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Com;

public struct PROPBAG2
{
    public uint dwType;
    public short _vt;
    public CLIPFORMAT cfType;
    public uint dwHint;
    [MarshalAs(UnmanagedType.LPWStr)]
    public string? pstrName;
    public Guid clsid;
    /// <summary>
    /// Converts to and from the stored short by plain casts in both directions.
    /// </summary>
    public VarEnum vt 
    {
        get => (VarEnum) _vt;
        set => _vt = (short) value;
    }
}

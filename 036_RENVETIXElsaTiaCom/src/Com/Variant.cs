using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// The native VARIANT layout: the 16-bit type tag, three reserved words, then the value union,
/// which is as large as the BRECORD member (two pointers). Used to read and patch a VARIANT in
/// place through Marshal.PtrToStructure / StructureToPtr.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct Variant
{
  public VariantTypeUnion TypeUnion;

  /// <summary>
  /// The type tag (vt) as <see cref="VarEnum"/>.
  /// </summary>
  public VarEnum VariantType
  {
    get => (VarEnum)TypeUnion.VarType;
    set => TypeUnion.VarType = (ushort)value;
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct VariantTypeUnion
  {
    public ushort VarType;
    public ushort Reserved1;
    public ushort Reserved2;
    public ushort Reserved3;
    public VariantUnion UnionTypes;
  }

  /// <summary>
  /// The value part: every member starts at offset 0.
  /// </summary>
  [StructLayout(LayoutKind.Explicit)]
  public struct VariantUnion
  {
    [FieldOffset(0)] public long llVal;
    [FieldOffset(0)] public int lVal;
    [FieldOffset(0)] public short iVal;
    [FieldOffset(0)] public byte bVal;
    [FieldOffset(0)] public double dblVal;
    [FieldOffset(0)] public float fltVal;
    [FieldOffset(0)] public short boolVal;
    [FieldOffset(0)] public IntPtr bstrVal;
    [FieldOffset(0)] public IntPtr IUnknown;
    [FieldOffset(0)] public IntPtr IDispatch;
    /// <summary>
    /// Pointer member: the SAFEARRAY of a VT_ARRAY variant, or the target of a VT_BYREF one.
    /// </summary>
    [FieldOffset(0)] public IntPtr pvarVal;
    [FieldOffset(0)] public VariantRecord Record;
  }

  [StructLayout(LayoutKind.Sequential)]
  public struct VariantRecord
  {
    public IntPtr pvRecord;
    public IntPtr pRecInfo;
  }
}

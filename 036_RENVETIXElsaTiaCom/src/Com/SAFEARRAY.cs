using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices.ComTypes;
using RENVETIX.ElsaTia.Native;

namespace RENVETIX.ElsaTia.Com.Com
{
  /// <summary>
  /// Structure to describe COM SafeArrays in Win32
  /// </summary>
  [SuppressMessage("Minor Code Smell", "S1104:Fields should not have public accessibility",
    Justification = "What can we do about that, its a COM interop struct - JD")]
  public struct SAFEARRAY
  {
    /// <summary>
    /// Field order and sizes mirror the native header; adding or moving fields breaks reads from
    /// native memory.
    /// </summary>
    public ushort Dimensions;

    /// <summary>
    /// Any combination of the values in the FeatureFlags enum.  They control 
    /// how this SAFEARRAY is de-allocated and how the data array is allocated.
    /// </summary>
    public FeatureFlags Features;

    /// <summary>
    /// Size in bytes of a single element.
    /// </summary>
    public int ElementSize;

    /// <summary>
    /// Lock count; the array may not be freed or resized while it is nonzero.
    /// </summary>
    public int Lock;

    /// <summary>
    /// Points to the element data; the bounds for each dimension follow the header in native memory
    /// and are not fields here.
    /// </summary>
    public IntPtr Data;

    /// <summary>
    /// Flags combine by bitwise OR, e.g. BStr | FixedSize = 256 | 16 = 272.
    /// </summary>
    [Flags]
    public enum FeatureFlags : ushort
    {
      /// <summary>
      /// No features (flags) set
      /// </summary>
      None = 0,

      /// <summary>
      /// An array that is allocated on the stack.
      /// </summary>
      Auto = 1,

      /// <summary>
      /// An array that is statically allocated.
      /// </summary>
      Static = 2,

      /// <summary>
      /// An array that is embedded in a structure.
      /// </summary>
      Embedded = 4,

      /// <summary>
      /// An array where elements cannot be reallocated
      /// </summary>
      FixedSize = 16,

      /// <summary>
      /// An array of records
      /// </summary>
      Record = 32,

      /// <summary>
      /// The array has an IID that describes the interface of items in the array. 
      /// </summary>
      HaveIid = 64,

      /// <summary>
      /// An array that has a VARTYPE associated with it
      /// </summary>
      HaveVarType = 128,

      /// <summary>
      /// An array of BSTRs.
      /// </summary>
      BStr = 256,

      /// <summary>
      /// An array where each element of the array points to an IUnknown object 
      /// which is reference counted
      /// </summary>
      Unknown = 512,

      /// <summary>
      /// An array where each element of the array points to an IDispatch object
      /// which is reference counted
      /// </summary>
      Dispatch = 1024,

      /// <summary>
      /// An array the elements of which are always VARIANTs.
      /// </summary>
      Variant = 2048,

      /// <summary>
      /// Bits reserved for future use.
      /// </summary>
      Reserved = 61448
    }
  }

}

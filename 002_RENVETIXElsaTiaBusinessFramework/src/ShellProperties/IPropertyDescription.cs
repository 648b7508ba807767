/*
 * COM interop declaration of the Windows shell IPropertyDescription interface, which
 * Native.PSGetPropertyDescription can return when asked with this GUID. COM calls go by slot
 * position, not by name, so the methods must stay in native vtable order; reordering or removing
 * one shifts every later call. Every method uses PreserveSig, so it returns the HRESULT as an int
 * for the caller to check instead of raising an exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using MediaFoundation;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.ShellProperties;

/// <summary>
/// InterfaceIsIUnknown places these methods directly after the three IUnknown slots, with no
/// IDispatch slots in between.
/// </summary>
[ComImport]
[SuppressUnmanagedCodeSecurity]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("6f79d558-3e96-4549-a1d1-7d75d2288814")]
public interface IPropertyDescription
{
    [PreserveSig]
    int GetPropertyKey([Out] PropertyKey pkey);

    [PreserveSig]
    int GetCanonicalName(
        [MarshalAs(UnmanagedType.LPWStr)] out string ppszName);

    [PreserveSig]
    int GetPropertyType(out ConstPropVariant.VariantType pvartype);

    [PreserveSig]
    int GetDisplayName(
        [MarshalAs(UnmanagedType.LPWStr)] out string ppszName);

    [PreserveSig]
    int GetEditInvitation(
        [MarshalAs(UnmanagedType.LPWStr)] out string ppszInvite);

    /// <summary>
    /// The mask selects which type flags are wanted, and the out value reports those bits.
    /// </summary>
    [PreserveSig]
    int GetTypeFlags(
        PropertyDecriptionTypeFlags mask,
        out PropertyDecriptionTypeFlags ppdtFlags);

    [PreserveSig]
    int GetViewFlags(out PropertyDescriptionViewFlags ppdvFlags);
    [PreserveSig]
    int GetDefaultColumnWidth(out int pcxChars);

    [PreserveSig]
    int GetDisplayType(
        out PropertyDescriptionDisplayType pdisplaytype);

    [PreserveSig]
    int GetColumnState(out SHCOLSTATE pcsFlags);

    [PreserveSig]
    int GetGroupingRange(out PropertyDecriptionGroupingRange pgr);

    [PreserveSig]
    int GetRelativeDescriptionType(
        out PropertyDescriptionRelativeDescriptionType prdt);

    /// <summary>
    /// Both input values are passed by pointer (LPStruct), and one description string comes back
    /// for each.
    /// </summary>
    [PreserveSig]
    int GetRelativeDescription(
        [In, MarshalAs(UnmanagedType.LPStruct)] ConstPropVariant propvar1,
        [In, MarshalAs(UnmanagedType.LPStruct)] ConstPropVariant propvar2,
        [MarshalAs(UnmanagedType.LPWStr)] out string ppszDesc1,
        [MarshalAs(UnmanagedType.LPWStr)] out string ppszDesc2);

    [PreserveSig]
    int GetSortDescription(out PropertyDecriptionSortDescription psd);

    [PreserveSig]
    int GetSortDescriptionLabel(
        [In, MarshalAs(UnmanagedType.Bool)] bool fDescending,
        [MarshalAs(UnmanagedType.LPWStr)] out string ppszDescription);

    [PreserveSig]
    int GetAggregationType(
        out PropertyDecriptionSortAggregationType paggtype);

    /// <summary>
    /// Returns two values: the condition type and its default ConditionOperation.
    /// </summary>
    [PreserveSig]
    int GetConditionType(
        out PropertyDecriptionConditionType pcontype,
        out ConditionOperation popDefault);

    /// <summary>
    /// riid chooses the interface that comes back in ppv as a plain object, which the caller then
    /// casts.
    /// </summary>
    [PreserveSig]
    int GetEnumTypeList(
        [In, MarshalAs(UnmanagedType.LPStruct)] Guid riid,
        [MarshalAs(UnmanagedType.Interface)] out object ppv);

    // Because of variant return values we cannot 
    // map this function via COM interop. This mapping is provided
    // in order to preserve the vtable mapping.
    [PreserveSig]
    int CoerceToCanonicalValue(IntPtr notImplemented);

    [PreserveSig]
    int FormatForDisplay(
        [In, MarshalAs(UnmanagedType.LPStruct)] ConstPropVariant propvar,
        [In] PropertyDecriptionFormatFlags pdfFlags,
        [MarshalAs(UnmanagedType.LPWStr)] out string ppszDisplay);

    /// <summary>
    /// Only the HRESULT is returned, so the caller learns whether the value is canonical from the
    /// returned code.
    /// </summary>
    [PreserveSig]
    int IsValueCanonical(
        [In, MarshalAs(UnmanagedType.LPStruct)] ConstPropVariant propvar);
}

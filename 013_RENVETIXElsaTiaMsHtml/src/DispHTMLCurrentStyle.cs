/*
 * Declares a dispatch-only COM interface for querying the named properties and attributes of a
 * native object. Each call is routed by DispId through IDispatch, with strings passed as BSTR and
 * values as VARIANT; no managed state is kept.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
	/// <summary>
	/// item is the default member here, backed by DispId 0, so late-bound indexing calls it.
	/// </summary>
	[DefaultMember("item")]
	[Guid("3050F557-98B5-11CF-BB82-00AA00BDCE0B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
	[ComImport]
	public interface DispHTMLCurrentStyle
	{
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(-2147413609)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getPropertyValue([In][MarshalAs(UnmanagedType.BStr)] string bstrPropertyName);

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(-2147413608)]
		string getPropertyPriority([In][MarshalAs(UnmanagedType.BStr)] string bstrPropertyName);

		[DispId(-2147413607)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string removeProperty([In][MarshalAs(UnmanagedType.BStr)] string bstrPropertyName);

		/// <summary>
		/// The value and the optional priority are VARIANTs passed by reference, so callers pass
		/// object variables; an omitted priority is sent as null.
		/// </summary>
		[DispId(-2147413606)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void setProperty([In][MarshalAs(UnmanagedType.BStr)] string bstrPropertyName, [MarshalAs(UnmanagedType.Struct)][In] ref object pvarPropertyValue, [Optional][DefaultParameterValue(null)][MarshalAs(UnmanagedType.Struct)][In] ref object pvarPropertyPriority);

		[DispId(0)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		string item([In] int index);

		/// <summary>
		/// The result comes back as a VARIANT boxed into object, so callers must check its runtime
		/// type; lFlags defaults to 0 when omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(-2147417610)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getAttribute([In][MarshalAs(UnmanagedType.BStr)] string strAttributeName, [Optional][DefaultParameterValue(0)][In] int lFlags);
	}
}

/*
 * Declares a dispatch-only COM interface for reading, writing and removing named properties by
 * string. Each call is dispatched by DispId through IDispatch, with strings passed as BSTR and
 * values as VARIANT. No state is held on the managed side, and no call order is enforced.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
	/// <summary>
	/// DefaultMember names item, which matches its DispId of 0, so late-bound callers reach item as
	/// the default member.
	/// </summary>
	[DefaultMember("item")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[Guid("3059009A-98B5-11CF-BB82-00AA00BDCE0B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface DispHTMLCSSStyleDeclaration
	{
		[DispId(-2147413609)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getPropertyValue([In][MarshalAs(UnmanagedType.BStr)] string bstrPropertyName);

		[DispId(-2147413608)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		string getPropertyPriority([In][MarshalAs(UnmanagedType.BStr)] string bstrPropertyName);

		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(-2147413607)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string removeProperty([In][MarshalAs(UnmanagedType.BStr)] string bstrPropertyName);

		/// <summary>
		/// Both values are passed as VARIANTs by reference, so C# callers must pass object
		/// variables with ref; the priority may be omitted and then defaults to null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(-2147413606)]
		void setProperty([In][MarshalAs(UnmanagedType.BStr)] string bstrPropertyName, [In][MarshalAs(UnmanagedType.Struct)] ref object pvarPropertyValue, [In][MarshalAs(UnmanagedType.Struct)][Optional][DefaultParameterValue(null)] ref object pvarPropertyPriority);

		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string item([In] int index);

		/// <summary>
		/// With no MarshalAs, the bool return uses the COM default, a VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(-2147413605)]
		bool msGetPropertyEnabled([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(-2147413604)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void msPutPropertyEnabled([In][MarshalAs(UnmanagedType.BStr)] string name, [In] bool b);
	}
}

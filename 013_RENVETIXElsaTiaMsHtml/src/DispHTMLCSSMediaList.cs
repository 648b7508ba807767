/*
 * Declares a dispatch-only COM interface that the runtime implements, routing each call through
 * IDispatch by its DispId and passing strings as BSTR; it holds no state and needs no call order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
	/// <summary>
	/// The Guid is the interface ID used when a COM object is cast to this type.
	/// </summary>
	[Guid("30590097-98B5-11CF-BB82-00AA00BDCE0B")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface DispHTMLCSSMediaList
	{
		[DispId(1003)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string item([In] int index);

		[DispId(1004)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void appendMedium([In][MarshalAs(UnmanagedType.BStr)] string bstrMedium);

		[DispId(1005)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void deleteMedium([In][MarshalAs(UnmanagedType.BStr)] string bstrMedium);
	}
}

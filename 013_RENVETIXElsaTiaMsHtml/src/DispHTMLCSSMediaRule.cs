/*
 * Declares a dispatch-only COM interface of two methods, each called by DispId through IDispatch,
 * with the rule text passed as a BSTR.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.MsHtml
{
	[Guid("3059007F-98B5-11CF-BB82-00AA00BDCE0B")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface DispHTMLCSSMediaRule
	{
		/// <summary>
		/// When a caller omits lIndex, -1 is sent as its value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(1003)]
		int insertRule([In][MarshalAs(UnmanagedType.BStr)] string bstrRule, [Optional][In][DefaultParameterValue(-1)] int lIndex);

		[DispId(1004)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void deleteRule([Optional][In][DefaultParameterValue(-1)] int lIndex);
	}
}

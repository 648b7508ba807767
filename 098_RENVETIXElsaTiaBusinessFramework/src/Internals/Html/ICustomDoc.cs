/*
 * COM import of ICustomDoc, an IUnknown-based interface that installs an IDocHostUIHandler on a
 * document.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using ElsaTia.Com;
	using ElsaTia.Com.Ole;

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("3050f3f0-98b5-11cf-bb82-00aa00bdce0b")]
	public interface ICustomDoc
	{
		/// <summary>
		/// PreserveSig makes the call return the raw HRESULT instead of throwing on failure.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		HRESULT SetUIHandler([MarshalAs(UnmanagedType.Interface), In] IDocHostUIHandler pUIHandler);
	}
}

/*
 * Declares a COM callback interface that notifies a listener of a new zoom percentage and returns
 * an HRESULT.
 */
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace RENVETIX.ElsaTia.Com.Ole;

	[ComImport, Guid("41B68150-904C-4e17-A0BA-A438182E359D"), ComVisible(true), 
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)] 
	public interface IZoomEvents 
	{ 
		[PreserveSig]
		HRESULT OnZoomPercentChanged( 
			[In] int ulZoomPercent);
	} 

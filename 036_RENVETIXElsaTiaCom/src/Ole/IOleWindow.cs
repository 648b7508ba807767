/*
 * Declares the COM window interface through which an OLE object reports its window handle and
 * switches context-sensitive help mode, returning HRESULTs directly.
 */
using System;
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace RENVETIX.ElsaTia.Com.Ole;
	
	[ComImport,
	Guid("00000114-0000-0000-C000-000000000046"),
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOleWindow
	{
		[PreserveSig]
			HRESULT GetWindow(out IntPtr hwnd);

		[PreserveSig]
			HRESULT ContextSensitiveHelp([In, MarshalAs(UnmanagedType.Bool)] bool fEnterMode);
	}

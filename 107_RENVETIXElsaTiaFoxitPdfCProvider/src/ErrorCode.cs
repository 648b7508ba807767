#pragma warning disable 1591

using System.Diagnostics; //Stopwatch
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Security;
using System.Windows.Media; //Geometry
using System.Windows;
using RENVETIX.ElsaTia.Common;
using Microsoft.Win32.SafeHandles;

// ReSharper disable CheckNamespace
namespace RENVETIX.ElsaTia.FoxitPdfCProvider
{
	/// <summary>
	/// Error codes reported by the native engine. 0 means success, and the values must match the
	/// engine's codes because they are compared as raw numbers.
	/// </summary>
	internal enum ErrorCode: uint
	{
		FPDF_ERR_SUCCESS    = 0,  // No error.
		FPDF_ERR_UNKNOWN    = 1,  // Unknown error.
		FPDF_ERR_FILE       = 2,  // File not found or could not be opened.
		FPDF_ERR_FORMAT     = 3,  // File not in PDF format or corrupted.
		FPDF_ERR_PASSWORD   = 4,  // Password required or incorrect password.
		FPDF_ERR_SECURITY   = 5,  // Unsupported security scheme.
		FPDF_ERR_PAGE       = 6,  // Page not found or content error.
	}
}

/*
 * Creates WPF WriteableBitmaps for PDF rendering and retries once under memory pressure. The
 * shorter overload defaults to Bgra32 at 96 dpi. The main overload tries to allocate. On
 * OutOfMemoryException, or on a COMException carrying the milcore error code, it logs a telemetry
 * warning, runs two full collection passes and tries once more. A failed retry is rethrown as an
 * Exception marked (a); any first-attempt error the filter does not match is rethrown marked (b).
 */
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF
{
    /// <summary>
    /// Various helper method.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// COM Milcore error.
        /// </summary>
        private const int MILERR_WIN32ERROR = unchecked((int)0x88980003);

        /// <summary>
        /// Create a WriteableBitmap and collect the garbage if there is not enough memory.
        /// </summary>
        public static WriteableBitmap CreateBitmap(int width, int height,
                                                   double dpiX = 96.0, double dpiY = 96.0)
        {
            return CreateBitmap(width, height, PixelFormats.Bgra32, dpiX, dpiY);
        }

        /// <summary>
        /// Create a WriteableBitmap and collect the garbage if there is not enough memory.
        /// </summary>
        public static WriteableBitmap CreateBitmap(int width, int height, PixelFormat format,
                                                   double dpiX = 96.0, double dpiY = 96.0)
        {
            try
            {
                // The last argument is a null palette.
                return new WriteableBitmap(width, height, dpiX, dpiY, format, null);
            }
            catch (Exception e) when (e is OutOfMemoryException
                                   || e is COMException
                                   && ((COMException)e).ErrorCode == MILERR_WIN32ERROR)
            {
                // Size, format, dpi and the exception are logged before the retry, so the failed
                // allocation is recorded even when the retry succeeds.
                ITelemetry.TrackTrace(
                    NlsNeutral("PDF-CreateImage-MilError"), 
                    Common.Telemetry.SeverityLevel.Warning,
                                    (NlsNeutral("ExceptionType"), e.GetType().FullName), 
                                    (NlsNeutral("ExceptionMessage"), e.Message),
                                    (NlsNeutral("Width"), width.ToString()),
                                    (NlsNeutral("Height"), height.ToString()),
                                    (NlsNeutral("Format"), format.ToString()),
                                    (NlsNeutral("Dpi-X"), dpiX.ToString()),
                                    (NlsNeutral("Dpi-Y"), dpiY.ToString()));

                // Two collections with finalizers run in between let objects that are released
                // only after their finalizers run be reclaimed in the second pass.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                try
                {
                    return new WriteableBitmap(width, height, dpiX, dpiY, format, null);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(NlsNeutral("Cannot create PDF bitmap sized {0} x {1}. Error (a): {2}"), width, height, ex), ex);
                }
            }
            catch(Exception ex)
            {
                // This is reached for any first-attempt exception that the filter above does not
                // match, such as a COMException with a different error code.
                throw new Exception(string.Format(NlsNeutral("Cannot create PDF bitmap sized {0} x {1}. Error (b): {2}"), width, height, ex), ex);
            }
        }
    }
}

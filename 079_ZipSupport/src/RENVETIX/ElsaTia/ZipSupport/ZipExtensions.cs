/*
 * Adds helpers to ZipArchiveEntry that split its full name into path components and test those
 * components for a macOS system entry.
 */
using System.IO.Compression;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ZipSupport
{
    public static class ZipExtensions
    {
        public static char DefaultPathSeparator = '/';

        /// <summary>
        /// Empty pieces are dropped, so "a//b/" gives "a" and "b".
        /// </summary>
        public static string[] GetPathComponents( this ZipArchiveEntry zipArchiveEntry ) =>
            zipArchiveEntry.FullName.Split( new[] { DefaultPathSeparator }, System.StringSplitOptions.RemoveEmptyEntries );

        public static bool IsMacOSSystemEntry( this ZipArchiveEntry zipArchiveEntry ) => FileHelper.PathContainsMacOSSystemEntryComponent( zipArchiveEntry.GetPathComponents() );
    }
}

namespace RENVETIX.ElsaTia.EvernoteExport.MimeTypes {
    /// <summary>
    /// File extensions of MIME types, from the served MediaTypeMap.Core package's table.
    /// </summary>
    public static class MimeTypeMap {
        /// <summary>
        /// The extension with its dot (".pdf") of a MIME type; an empty string for a type the table
        /// does not know.
        /// </summary>
        public static string GetExtension(string mimeType) {
            return global::MimeTypes.MimeTypeMap.GetExtension(mimeType, false);
            }
        }
    }

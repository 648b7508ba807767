using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;

namespace RENVETIX.ElsaTia.EvernoteExport {
    /// <summary>
    /// File names of the exported notes and attachments in the export folder.
    /// </summary>
    public static class ExportHelper {

        /// <summary>
        /// The file name of a note body exported as HTML: the note's title with ".html".
        /// </summary>
        public static string CreateFileName(string title) {
            return (string.IsNullOrEmpty(title) ? "Note".NlsNeutral() : title) + ".html".NlsNeutral();
            }

        /// <summary>
        /// The path that a resource is exported to when the folder holds no file of that name yet:
        /// its valid file name in the export folder.
        /// </summary>
        public static string CreateBaseFileName(Resource resource, string exportDirectory) {
            return Path.Combine(exportDirectory, resource.ValidFilename ?? string.Empty);
            }

        /// <summary>
        /// A path in the export folder that no file holds yet: the base file name, or the base name
        /// with " (2)", " (3)" … before the extension.
        /// </summary>
        public static string GetFileName(IResource resource, string exportDirectory) {
            var path = Path.Combine(exportDirectory, resource.ValidFilename ?? string.Empty);
            var name = Path.GetFileNameWithoutExtension(path);
            var extension = Path.GetExtension(path);
            for (int index = 2; File.Exists(path); index++) {
                path = Path.Combine(exportDirectory, string.Format("{0} ({1}){2}".NlsNeutral(), name, index, extension));
                }
            return path;
            }

        /// <summary>
        /// The path of the resource's file where an earlier export left it in the folder, else null.
        /// </summary>
        public static string GetCachedResource(Resource resource, string exportDirectory) {
            var path = CreateBaseFileName(resource, exportDirectory);
            return File.Exists(path) ? path : null;
            }
        }
    }

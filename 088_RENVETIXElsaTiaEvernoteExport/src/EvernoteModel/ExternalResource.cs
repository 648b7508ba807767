/*
 * Wraps one note attachment for export. Note creates it from the attachment metadata. It becomes
 * resolved once a downloaded ENResource arrives, either by file name from Note.ResolveContent or
 * by hash from EmbeddedResource. ExportResource writes the downloaded bytes to disk and records a
 * hash of the written file.
 */
using System.IO;
using Evernote.ZENTEREX.Type;
using EvernoteSDK;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.EvernoteExport.EvernoteModel {
    public class ExternalResource : Resource {
        Evernote.ZENTEREX.Type.Resource ZenterexResource;
        ENResource ENResource;


        /// <summary>
        /// name is the prefix handed to the base class. The display name comes from the sanitized
        /// file name without its extension, so 'scan.pdf' becomes 'scan'.
        /// </summary>
        public ExternalResource(Evernote.ZENTEREX.Type.Resource resource, string name) : base(resource, name) {
            ResourceType = ResourceType.Resource;
            ZenterexResource = resource;
            if (!string.IsNullOrEmpty(ValidFilename)) {
                DocumentName = Path.GetFileNameWithoutExtension(ValidFilename);
                }
            }


        public override bool IsResolved() {
            return ENResource != null;
            }


        /// <summary>
        /// Attachments count as having content without their data being inspected.
        /// </summary>
        public override bool HasContent() {
            return true;
            }


        /// <summary>
        /// Server-side hash of the body. EmbeddedResource compares it with the MD5 of the
        /// downloaded data. Requires ZenterexResource.Data to be non-null.
        /// </summary>
        public byte[] InternalHash => ZenterexResource.Data.BodyHash;


        public override void ResourceResolved(object resolvedObject) {
            if (resolvedObject is ENResource resolvedResource) {
                ENResource = resolvedResource;
                }
            }


        /// <summary>
        /// Returns an empty string when unresolved or when writing or hashing throws.
        /// FileMode.Create replaces any existing file of that name.
        /// </summary>
        public override string ExportResource(string exportDirectory) {
            if (ENResource == null) {
                return string.Empty;
                }
            var filename = ExportHelper.GetFileName(this, exportDirectory);

            try {
                using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write)) {
                    fs.Write(ENResource.Data, 0, ENResource.Data.Length);
                    fs.Close();
                    }
                FileInfo info = new FileInfo(filename);
                if (info.Exists) {
                    // Replaces the server body hash set by the base constructor with PartialMD5's
                    // hash of the written file.
                    ContentHash = RENVETIX.ElsaTia.Common.PartialMD5.ComputeHash(info);
                    }
                }
            catch (System.Exception) {
                return string.Empty;
                }

            return filename;
            }

        public void SetDoucmentName(string title) {
            DocumentName = title;
            }


        public void SetDoucmentName(string title, int index) {
            // Title 'Report' with index 2 gives 'Report (2)'.
            DocumentName = string.Format(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("{0} ({1})"), title, index);
            }
        }
    }

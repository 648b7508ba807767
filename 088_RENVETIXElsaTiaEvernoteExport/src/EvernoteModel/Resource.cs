/*
 * Abstract base shared by note-text and attachment resources. It holds the file name, a sanitized
 * file name, MIME type, size, hash, type and display name, and leaves resolution, content checks
 * and export to subclasses. One constructor reads an attachment's metadata, and the other derives
 * HTML metadata from a note. File naming and cache lookup go through ExportHelper.
 */
using System;
using System.Text.RegularExpressions;
using Evernote.ZENTEREX.Type;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.EvernoteExport.MimeTypes;

namespace RENVETIX.ElsaTia.EvernoteExport.EvernoteModel {
    public abstract class Resource : IResource {

        string _ValidFilename;
        string Prefix;


        public string Filename { get; internal set; }


        /// <summary>
        /// Falls back to Filename until a sanitized name is set, so it is null when the attachment
        /// had no file name.
        /// </summary>
        public string ValidFilename {
            get { return _ValidFilename is null ? Filename : _ValidFilename; }
            internal set => _ValidFilename =  value;
            }


        public string MimeType { get; internal set; }


        public long ContentSize { get; internal set; }


        public byte[] ContentHash { get; internal set; }


        public abstract bool IsResolved();


        public abstract bool HasContent();


        public abstract void ResourceResolved(object resolvedObject);


        public abstract string ExportResource(string exportDirectory);


        public ResourceType ResourceType { get; internal set; }


        public string DocumentName { get; internal set; }


        /// <summary>
        /// A non-empty prefix gets ' : ' appended, so 'Trip' becomes 'Trip : '. Attributes and Data
        /// may be null, and the matching properties then stay null or zero.
        /// </summary>
        public Resource(Evernote.ZENTEREX.Type.Resource resource, string prefix) {
            if (string.IsNullOrEmpty(prefix)) {
                Prefix = string.Empty;
                }
            else {
                Prefix = prefix + " : ".NlsNeutral();
                }
            MimeType = resource.Mime;
            if (resource.Attributes != null) {
                Filename = resource.Attributes.FileName;
                if (Filename != null) {
                    ValidFilename = CreateValidFilename(Filename);
                    }
                }
            if (resource.Data != null) {
                ContentSize = resource.Data.Size;
                ContentHash = resource.Data.BodyHash;
                }
            }


        /// <summary>
        /// The note resource is always typed text/html, with size and hash taken from the note
        /// content.
        /// </summary>
        public Resource(Evernote.ZENTEREX.Type.Note zenterexNote) {
            Prefix = string.Empty;
            Filename = ExportHelper.CreateFileName(zenterexNote.Title);
            ValidFilename = CreateValidFilename(Filename);
            MimeType = "text/html".NlsNeutral();
            ContentSize = zenterexNote.ContentLength;
            ContentHash = zenterexNote.ContentHash;
            }


        /// <summary>
        /// Replaces each character listed in FileHelper.FileNameReservedCharacters with '-';
        /// Regex.Escape keeps them literal inside the character class.
        /// </summary>
        string CreateValidFilename(string filename) {
            string invalidChars = new string(FileHelper.FileNameReservedCharacters);
            string invalidRegStr = string.Format("[{0}]".NlsNeutral(), Regex.Escape(invalidChars));
            Regex reg = new Regex(invalidRegStr);
            return reg.Replace(filename, "-".NlsNeutral());
            }


        public string CreateFileName(string exportDirectory) {
            return ExportHelper.CreateBaseFileName(this, exportDirectory);
            }


        public string GetCachedResource(string exportDirectory) {
            return ExportHelper.GetCachedResource(this, exportDirectory);
            }
        }
    }

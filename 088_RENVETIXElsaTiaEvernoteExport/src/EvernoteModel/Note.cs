/*
 * Models one note for export: its title, tags, source attributes and the list of resources to
 * export. The constructor builds that list from the note's metadata. For each attachment it
 * decides whether it is shown inline in the note text, by matching its body hash against en-media
 * hashes found by ChunkProcessor, or is exported on its own. ResolveContent later downloads the
 * full note and pushes the downloaded note and attachments into those resources so they can be
 * exported. An optional file-type list trims the resources after they are built.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Evernote.ZENTEREX.Type;
using RENVETIX.ElsaTia.Common;
using EvernoteSDK;
using RENVETIX.ElsaTia.EvernoteExport.ENMLtoHTML;

namespace RENVETIX.ElsaTia.EvernoteExport.EvernoteModel {
    public class Note {

        public string Title { get; }
        public Guid Guid { get; }
        public int ResourceCount { get; private set; }
        public List<IResource> Resources { get; private set; }
        public List<Tag> Tags { get; private set; }
        public string Source { get; private set; }
        public string SourceURL { get; private set; }

        ENNoteRef ENNoteReference;
        Evernote.ZENTEREX.Type.Note ZenterexNote;
        ENNote ENnote;


        /// <summary>
        /// SetupResources fills Resources. ReadTags creates the Tags list, so it must run before
        /// the notebook is added as a tag. A null book or note fails the contract checks, while
        /// noteReference is stored unchecked and passed on to ReadTags.
        /// </summary>
        public Note(Notebook book, ENNoteRef noteReference, Evernote.ZENTEREX.Type.Note zenterexNote) {
            Contract.RequiresNotNull(book, nameof(book));
            Contract.RequiresNotNull(zenterexNote, nameof(zenterexNote));

            ENNoteReference = noteReference;
            ZenterexNote = zenterexNote;
            Title = ZenterexNote.Title;
            // ZenterexNote.Guid must be a GUID string; otherwise this throws.
            Guid = new Guid(ZenterexNote.Guid);
            SetSource();
            SetupResources();
            ReadTags();
            Tags.Add(new Tag(book.Name, book.Guid));
            }


        /// <summary>
        /// Filtering runs after the full constructor, so it works on the finished resource list;
        /// ResourceCount keeps its unfiltered value.
        /// </summary>
        public Note(Notebook book, ENNoteRef noteReference, Evernote.ZENTEREX.Type.Note zenterexNote, List<string> supportdFileTypes) : this(book, noteReference, zenterexNote) {
            FilterResources(supportdFileTypes);
            }


        /// <summary>
        /// Returns false when the download gives null. Standalone attachments are matched by file
        /// name. Image attachments held by the embedded resource are not in Resources and are
        /// resolved only when the whole note is passed to it below.
        /// </summary>
        public bool ResolveContent() {
            ENnote = ENSession.SharedSession.DownloadNote(ENNoteReference);
            if (ENnote == null) {
                return false;
                }
            foreach (ENResource zenterexResource in ENnote.Resources) {
                // The first resource with an equal file name is chosen, so downloaded attachments
                // sharing a name all resolve that same resource.
                var resource = Resources.FirstOrDefault(r => r.Filename == zenterexResource.Filename);
                if (resource != null && resource.ResourceType == ResourceType.Resource) {
                    resource.ResourceResolved(zenterexResource);
                    }
                }

            var resourceEmbedded = Resources.FirstOrDefault(r => r.ResourceType == ResourceType.Embedded);
            if (resourceEmbedded != null) {
                resourceEmbedded.ResourceResolved(ENnote);
                }

            return true;
            }


        public bool IsResolved() {
            return ENnote != null;
            }


        /// <summary>
        /// Fetches each tag by GUID with one store call per tag; a tag GUID not in GUID format
        /// makes new Guid throw.
        /// </summary>
        void ReadTags() {
            Tags = new List<Tag>();
            List<string> tagGuids = ZenterexNote.TagGuids;
            var noteStore = EvernoteSDK.Advanced.ENSessionAdvanced.SharedSession.NoteStoreForNoteRef(ENNoteReference);
            if (tagGuids != null && tagGuids.Count() > 0) {
                foreach (string item in tagGuids) {
                    var zenterexTag = noteStore.GetTag(item);
                    Tag tag = new Tag(zenterexTag.Name, new Guid(zenterexTag.Guid));
                    Tags.Add(tag);
                    }
                }
            }


        /// <summary>
        /// With no plain text there is no embedded resource, and every attachment is exported on
        /// its own. Otherwise, attachments whose hash matches an en-media reference with an image
        /// type move into the embedded resource and are not counted. Example: text plus three
        /// attachments, two of them inline images, gives Resources = embedded + one attachment and
        /// ResourceCount 2.
        /// </summary>
        void SetupResources() {
            Resources = new List<IResource>();
            EmbeddedResource embeddedResource = null;

            var plainText = ENMLtoPlainTextConverter.TextFromENMLContent(ZenterexNote.Content);
            if (string.IsNullOrEmpty(plainText)) {
                    ResourceCount = 0;
                }
            else {
                embeddedResource = new EmbeddedResource(ZenterexNote);
                Resources.Add(embeddedResource);
                ResourceCount = 1;
                }

            var contentReferences = ExtractContentReferences(ZenterexNote.Content);
            if (embeddedResource != null)
                {
                if (ZenterexNote.Resources != null) {
                    foreach (Evernote.ZENTEREX.Type.Resource zenterexResource in ZenterexNote.Resources) {
                        var media = MediaForEmbeddedResource(zenterexResource, contentReferences);
                        if (media != null && media.IsImageReference) {
                            // Inline attachments get an empty prefix, while standalone attachments
                            // below get the note title.
                            embeddedResource.AddResource(new ExternalResource(zenterexResource, string.Empty));
                            }
                        else {
                            Resources.Add(new ExternalResource(zenterexResource, ZenterexNote.Title));
                            ResourceCount++;
                            }
                        }
                    }
                }
            else {
                if (ZenterexNote.Resources != null) {
                    foreach (Evernote.ZENTEREX.Type.Resource zenterexResource in ZenterexNote.Resources) {
                        Resources.Add(new ExternalResource(zenterexResource, ZenterexNote.Title));
                        ResourceCount++;
                        }
                    }
                }
            }


        /// <summary>
        /// Returns the first reference whose hash equals the attachment body hash element by
        /// element, or null when none does.
        /// </summary>
        EnMedia MediaForEmbeddedResource(Evernote.ZENTEREX.Type.Resource zenterexResource, IEnumerable<EnMedia> iamgeReferences) {
            foreach (var media in iamgeReferences) {
                if (StructuralComparisons.StructuralEqualityComparer.Equals(zenterexResource.Data.BodyHash, media.DataHash)) {
                    return media;
                    }
                }
            return null;
            }


        /// <summary>
        /// Parses the ENML and keeps the valid en-media references, image or not.
        /// </summary>
        List<EnMedia> ExtractContentReferences(string noteContent) {
            var processor = new ChunkProcessor();
            var chunks = processor.Split(noteContent);
            return processor.GetEmbeddedReferences(chunks);
            }


        /// <summary>
        /// Returns false with no attributes, an empty file name, or the name 'fetch.php'.
        /// </summary>
        bool ResourceHasValidFilename(Evernote.ZENTEREX.Type.Resource zenterexResource) {
            var resourceAttributes = zenterexResource.Attributes;
            if (resourceAttributes == null) {
                return false;
                }
            if (string.IsNullOrEmpty(resourceAttributes.FileName)) {
                return false;
                }
            return resourceAttributes.FileName != "fetch.php".NlsNeutral();
            }


        /// <summary>
        /// Keeps the embedded resource unconditionally and drops any resource with a null file
        /// name. The extension comes from FileInfo, lowercased with its leading dot ('Doc.PDF'
        /// gives '.pdf'). It comes from the MIME type only when FileInfo rejects the name. A name
        /// with no dot yields an empty extension and is dropped, and supportedFileTypes entries
        /// must match the extension form exactly.
        /// </summary>
        void FilterResources(List<string> supportedFileTypes) {
            var filteredResources = new List<IResource>();
            foreach (IResource resource in Resources) {
                if (resource is EmbeddedResource) {
                    filteredResources.Add(resource);
                    continue;
                    }
                if (resource.Filename == null) {
                    continue;
                    }
                FileInfo info = null;
                try {
                    info = new FileInfo(resource.Filename);
                    }
                catch (Exception) {
                    info = null;
                    }
                string extension = string.Empty;
                if (info == null) {
                    if (!string.IsNullOrEmpty(resource.MimeType)) {
                        extension = ExtensionFromMimeType(resource.MimeType);
                        }
                    }
                else {
                    extension = info.Extension.ToLower();
                    }
                if (!string.IsNullOrEmpty(extension) && supportedFileTypes.Contains(extension)) {
                    filteredResources.Add(resource);
                    }
                }
            Resources = filteredResources;
            }


        /// <summary>
        /// Both properties default to empty strings, never null, when the note has no attributes or
        /// empty values.
        /// </summary>
        void SetSource() {
            Source = string.Empty;
            SourceURL = string.Empty;
            var attributes = ZenterexNote.Attributes;
            if (attributes != null) {
                if (!string.IsNullOrEmpty(attributes.Source)) {
                    Source = attributes.Source;
                    }
                if (!string.IsNullOrEmpty(attributes.SourceURL)) {
                    SourceURL = attributes.SourceURL;
                    }
                }
            }


        string ExtensionFromMimeType(string mimeType) {
            return RENVETIX.ElsaTia.EvernoteExport.MimeTypes.MimeTypeMap.GetExtension(mimeType);
            }


        /// <summary>
        /// True when any en-media tag outside a &lt;pre&gt; block mentions 'image/' after its first
        /// character.
        /// </summary>
        bool HasEmbeddedMedia() {
            var processor = new ChunkProcessor();
            var chunks = processor.Split(ZenterexNote.Content);
            return chunks.Any(c => c.Type == ChunckType.Image);
            }
        }
    }

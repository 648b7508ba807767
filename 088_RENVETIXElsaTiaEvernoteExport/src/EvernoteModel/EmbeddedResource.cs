/*
 * Represents a note's own text as an exportable HTML resource and carries the image attachments
 * its content shows inline. Note builds it from the note metadata and adds image attachments with
 * AddResource. Note then passes the downloaded ENNote to ResourceResolved, which hands each linked
 * attachment its downloaded ENResource by matching hashes. ExportResource converts the note's ENML
 * to an HTML file alongside those linked resources.
 */
using Evernote.ZENTEREX.Type;
using EvernoteSDK;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using RENVETIX.ElsaTia.EvernoteExport.ENMLtoHTML;

namespace RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;

public class EmbeddedResource : Resource {
    Evernote.ZENTEREX.Type.Note ZenterexNote;
    ENNote ENNote;
    List<ExternalResource> LinkedResources = new List<ExternalResource>();

    public EmbeddedResource(Evernote.ZENTEREX.Type.Note zenterexNote) : base(zenterexNote) {
        ResourceType = ResourceType.Embedded;
        ZenterexNote = zenterexNote;
        DocumentName = zenterexNote.Title;
        }

    public void AddResource(ExternalResource resource) {
        LinkedResources.Add(resource);
        }

    public override bool IsResolved() {
        return ENNote != null;
        }


    /// <summary>
    /// Calls through ENNote, so IsResolved must be true first; whitespace-only text counts as no
    /// content.
    /// </summary>
    public override bool HasContent() {
        return !string.IsNullOrEmpty(ENNote.TextContent.Trim());
        }


    /// <summary>
    /// Each linked attachment's server body hash is compared byte by byte with the MD5 of every
    /// downloaded resource. A match resolves it, and an attachment with no match stays unresolved.
    /// </summary>
    public override void ResourceResolved(object resolvedObject) {
        if (resolvedObject is ENNote resolvedNote) {
            ENNote = resolvedNote;

            foreach (ExternalResource externalResource in LinkedResources) {
                foreach (ENResource enResource in resolvedNote.Resources) {
                    var hash = Enmd5(enResource.Data);
                    if (StructuralComparisons.StructuralEqualityComparer.Equals(externalResource.InternalHash, hash)) {
                        externalResource.ResourceResolved(enResource);
                        }
                    }
                }
            }
        }


    /// <summary>
    /// Returns the written file name, or an empty string when the note is unresolved, has no plain
    /// text, or conversion throws. The converter receives the note's ENML content and title
    /// together with the linked attachments.
    /// </summary>
    public override string ExportResource(string exportDirectory) {
        if (ENNote == null) {
            return string.Empty;
            }
        var plainText = ENMLtoPlainTextConverter.TextFromENMLContent(ZenterexNote.Content);
        if (string.IsNullOrEmpty(plainText)) {
            return string.Empty;
            }

        var filename = ExportHelper.GetFileName(this, exportDirectory);

        try {
            var ConversionTemplatePath = ZenterexNote.Content;
            var title = ZenterexNote.Title;

            var converter = new ENMLToHTMLConverter(ConversionTemplatePath, title, exportDirectory, filename, LinkedResources);
            converter.Convert();
            }
        catch (Exception) {
            filename = string.Empty;
            }

        return filename;
        }


    /// <summary>
    /// Computes the MD5 of the bytes and disposes the hash object after use.
    /// </summary>
    byte[] Enmd5(byte[] bytes) {
        byte[] result;
        using (var md5 = MD5.Create()) {
            result = md5.ComputeHash(bytes);
            }
        return result;
        }
    }

/*
 * Puts project content on the clipboard, each time through a new DataObject that first receives
 * the session's drag-drop data. Entities become plain text, one line per non-empty representation,
 * and also RTF with a quotation flag when every entity is a quotation. A FlowDocument becomes RTF
 * plus optional replacement text, and a plain string becomes Unicode text. A null document or null
 * string copies nothing.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.DragAndDrop;

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Documents;

using IDataObject = System.Windows.IDataObject;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;

public static class ClipboardHelper
{
    public static void CopyToClipboard(List<Entity> entities, ProjectUiSession session)
    {
        GetDragDataObject(entities.ToArray(), session).CopyToClipboard();
    }

    public static void CopyToClipboard(FlowDocument document, string? replacementText, ProjectUiSession session)
    {
        if (document == null) return;

        var dataObject = new DataObject();
        DragDropDataExtensions.CreateSessionData(dataObject, session);

        string rtf = string.Empty;
        using (var stream = new MemoryStream())
        {
            var range = new TextRange(document.ContentStart, document.ContentEnd);
            range.Save(stream, DataFormats.Rtf);
            // GetBuffer returns the whole internal buffer, which can be longer than the written
            // data, so only stream.Length bytes are decoded.
            rtf = Encoding.Default.GetString(stream.GetBuffer(), 0, (int)stream.Length);
        }
        dataObject.SetData(DataFormats.Rtf, rtf);
        // Without replacement text the clipboard gets RTF and no plain-text form.
        if (replacementText != null)
        {
            dataObject.SetData(DataFormats.UnicodeText, replacementText);
        }

        dataObject.CopyToClipboard();
    }

    public static void CopyToClipboard(string? text, ProjectUiSession session)
    {
        if (text == null) return;

        var dataObject = new DataObject();
        DragDropDataExtensions.CreateSessionData(dataObject, session);
        dataObject.SetData(DataFormats.UnicodeText, text);

        dataObject.CopyToClipboard();
    }

    private static DataObject GetDragDataObject(Entity?[] entities, ProjectUiSession session)
    {
        var dataObject = new DataObject();
        // Each entity is also registered on the session drag-drop data returned here, alongside
        // its text line.
        var dragDrop = dataObject.CreateSessionData(session);

        string text = string.Empty;
        string rtf = string.Empty;

        if (entities.Any())
        {
            // RTF is built only when every entity is a quotation; a single other entity leaves rtf
            // empty, which also suppresses the Rtf and QuotationData formats below.
            if (entities.All(m => m.EntityType == EntityType.Quotation))
            {
                rtf = QuotationDragDropDataProvider.GetRichTextRepresentation(entities.OfType<Quotation>().ToArray(), session);
            }
            using var writer = new StringWriter();

            foreach (var entity in entities)
            {
                dragDrop.AddItem(entity);

                string? item = GetTextualRepresentation(entity, session);
                if (!string.IsNullOrEmpty(item))
                {
                    writer.WriteLine(item);
                }
            }

            // Trim removes the newline left by the last WriteLine.
            text = writer.ToString().Trim();
        }

        // An empty entity array still sets an empty UnicodeText entry.
        dataObject.SetData(DataFormats.UnicodeText, string.IsNullOrWhiteSpace(text) ? string.Empty : text);

        if (!string.IsNullOrWhiteSpace(rtf))
        {
            dataObject.SetData(DataFormats.Rtf, rtf);
            dataObject.SetData(DragDropFormats.QuotationData, true);
        }

        return dataObject;
    }

    private static string? GetTextualRepresentation(Entity? entity, ProjectUiSession session)
    {
        if (entity is Quotation quotation)
        {
            return QuotationDragDropDataProvider.GetTextRepresentation(quotation, session);
        }
        // Non-quotations use their name; a null entity or null name gives an empty string, which
        // the caller skips.
        return entity?.Name ?? string.Empty;
    }
}

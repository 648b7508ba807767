using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;

/// <summary>
/// Writes the text of a text medium as a Word (docx) file, the rich text version that an exchange
/// bundle attaches to a text source beside its plain text; and names the files that a document or
/// memo is exported to.
/// </summary>
internal static class ExportDocumentHelper
{
    private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Writes the text of the medium, one paragraph a line, to a docx file at the path.
    /// </summary>
    /// <returns>false when the medium has no text or the file could not be written</returns>
    public static bool ExportTextMediumToDocxFile(ProjectSession projectSession, Medium medium, string path)
    {
        var text = MediaContentConverter.GetPlainText(medium, projectSession);
        if (text == null)
        {
            return false;
        }

        try
        {
            var builder = new Aspose.Words.DocumentBuilder();
            foreach (var paragraph in text.Split('\n'))
            {
                builder.Writeln(paragraph.TrimEnd('\r'));
            }

            builder.Document.Save(path, Aspose.Words.SaveFormat.Docx);
            return File.Exists(path);
        }
        catch (Exception e)
        {
            Log.Warn(e, "The text could not be written as docx.");
            return false;
        }
    }

    /// <summary>
    /// The extensions that the document can be exported with: its own (last) extension.
    /// </summary>
    public static IReadOnlyList<string> GetExportFileExtensions(Document document, string lastFileExtension)
    {
        return new[] { lastFileExtension ?? string.Empty };
    }

    /// <summary>
    /// The file name that an export of the entity is offered under: its name, with the characters
    /// that a file name can't hold replaced by '_'.
    /// </summary>
    public static string GetExportFileName(Entity entity)
    {
        var invalid = Path.GetInvalidFileNameChars();
        return new string((entity.Name ?? string.Empty).Select(c => invalid.Contains(c) ? '_' : c).ToArray());
    }

    /// <summary>
    /// The file dialog filter that offers each of the extensions: "(*.ext)|*.ext", joined by '|'.
    /// </summary>
    public static string GetExportFileTypeFilter(IReadOnlyList<string> extensions)
    {
        return string.Join("|", extensions.Select(extension => string.Format("(*.{0})|*.{0}", extension)));
    }

    /// <summary>
    /// The file name as it is when it ends with one of the extensions (in any case), else with the
    /// first extension appended.
    /// </summary>
    public static string EnsureExportFileExtension(string fileName, IReadOnlyList<string> extensions)
    {
        var extension = Path.GetExtension(fileName).TrimStart('.');
        if (extensions.Count == 0 || extensions.Any(e => string.Equals(e, extension, StringComparison.OrdinalIgnoreCase)))
        {
            return fileName;
        }

        return fileName + "." + extensions[0];
    }
}

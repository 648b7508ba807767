using System;
using System.IO;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;

/// <summary>
/// Writes the text of a text medium as a Word (docx) file, the rich text version that an exchange
/// bundle attaches to a text source beside its plain text.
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
}

/*
 * Reads an HTML stream with Aspose.Words and saves it as a DOCX file, optionally resolving
 * relative links against the folder of a given HTML path.
 */
using Aspose.Words;
using Aspose.Words.Loading;
using Aspose.Words.Saving;
using System;
using System.IO;
using System.Text;

namespace RENVETIX.ElsaTia.AsposeExporter
{
    public class AsposeExportText
    {
        public static void ExportAhtml2TextDocumentToDocxFile(Stream stream, string htmlPath, string fileName)
        {
            var loadOptions = new Aspose.Words.Loading.LoadOptions();
            if (!String.IsNullOrEmpty(htmlPath))
            {
                // Only the containing folder serves as the base; GetFullPath first makes a
                // relative htmlPath absolute against the current directory.
                var dirname = Path.GetDirectoryName(Path.GetFullPath(htmlPath));
                loadOptions.BaseUri = new Uri(dirname).AbsoluteUri;               
            }
            loadOptions.Encoding = Encoding.UTF8;
            loadOptions.LoadFormat = LoadFormat.Html;
            
            var doc = new Document(stream, loadOptions);
            var saveOptions = SaveOptions.CreateSaveOptions(SaveFormat.Docx);
            saveOptions.PrettyFormat = true;
            doc.Save(fileName, saveOptions);
        }

        public static void ExportAhtml2TextDocumentToDocxFile(Stream stream,  string fileName)
        {            
            // Passing null skips the BaseUri step.
            ExportAhtml2TextDocumentToDocxFile(stream, null, fileName);
        }
    }

}

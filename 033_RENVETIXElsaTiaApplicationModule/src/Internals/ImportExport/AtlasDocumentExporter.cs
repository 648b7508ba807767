/*
 * Serializes a RichEdit document model in a custom document format by handing it to a
 * RichEditExporter bound to the injected command sink. SaveDocument raises the model's
 * before-export event. Export then picks the model to write through BeginExport, runs
 * ExportDocument on it, and releases it through EndExport in a finally block. When the model asks
 * for a separate export model, a preprocessed copy is written and disposed afterwards; otherwise
 * the live model is written as is. The options class and this exporter read the same
 * AtlasDocumentFormat.Current value, so both report the same format.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport
{
    using System.IO;
    using Common;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraRichEdit.API.Internal;
    using DevExpress.XtraRichEdit.API.Native;
    using DevExpress.XtraRichEdit.Commands;
    using DevExpress.XtraRichEdit.Model;
    using DevExpress.Office.Internal;
    using DevExpress.Office.Export;
    using DevExpress.Office;


    /// <summary>
    /// An exporter to be used serialization of the RichEdit document into an atlas document format.  
    /// </summary>
    internal class AtlasDocumentExporter : IExporter<DocumentFormat, bool>
    {
        public FileDialogFilter Filter => AtlasDocumentFormat.Filter;

        public DocumentFormat Format => AtlasDocumentFormat.Current;
        public IRichEditExporterCommandSink CommandSink { get; }

        public AtlasDocumentExporter(IRichEditExporterCommandSink commandSink)
        {
            RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(commandSink, nameof(commandSink));
            CommandSink = commandSink;
        }


        public bool SaveDocument(IDocumentModel documentModel, Stream stream, IExporterOptions options)
        {
            // The cast expects the DevExpress DocumentModel implementation; any other
            // IDocumentModel throws InvalidCastException here.
            var model = (DocumentModel)documentModel;

            model.RaiseBeforeExport(Format, options, null);
            Export(model, modelForExport => ExportDocument(modelForExport));
            // The result is true on every path that does not throw, so failures surface only as
            // exceptions.
            return true;
        }

        public IExporterOptions SetupSaving()
        {
            return new AtlasDocumentExporterOptions();
        }

        void Export(DocumentModel model, System.Action<DocumentModel> action)
        {
            var modelForExport = BeginExport(model);
            try
            {
                action(modelForExport);
            }
            finally
            {
                // Running EndExport in finally disposes a temporary export copy even when the
                // write throws.
                EndExport(model, modelForExport);
            }
        }

        DocumentModel BeginExport(DocumentModel model)
        {
            // Without a separate API export model, the live model is written directly and no
            // export preprocessing runs.
            if (!model.SeparateModelForApiExport)
                return model;

            // A model that is already flagged as an export model is reused instead of being copied
            // again.
            var result = model.ModelForExport
                ? model
                : model.CreateDocumentModelForExport(_ => { });
            result.PreprocessContentBeforeExport(Format);
            return result;
        }

        void EndExport(DocumentModel model, DocumentModel modelForExport)
        {
            if (model == modelForExport)
                return;

            modelForExport.Dispose();
        }

        void ExportDocument(DocumentModel model)
        {
            var exporter = new RichEditExporter(model, CommandSink);
            exporter.ExportSave();
        }
    }

    internal class AtlasDocumentExporterOptions : DevExpress.XtraRichEdit.Export.DocumentExporterOptions
    {
        protected override DocumentFormat Format => AtlasDocumentFormat.Current;
    }

    internal static class AtlasDocumentFormat
    {
        public static DocumentFormat Current = new DocumentFormat(19761214);

        public static readonly FileDialogFilter Filter = new FileDialogFilter(
            "ATLAS.ti Documents".NlsNeutral(), "atldoc".NlsNeutral());
    }

}

/*
 * Exports tags to an Excel workbook in two stages. A generator lays the tags out as a matrix and
 * writes it to an intermediate XML file. An Aspose exporter then converts that file to xlsx at the
 * target path, and its result is returned.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using NLog;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.AsposeExtensions;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    public class ExportCodesAction : ProjectBusinessAction<RENVETIXExcelWriterResult, NoExecuteParameters>
    {
        private List<Tag> Tags;
        private string ExportFilePath;
        private bool WriteHeader;

        public ExportCodesAction(ProjectSession session, ExportCodesParameter parameter) : base(session)
        {
            // Keeps the parameter's own list, so tags added to it after construction are still
            // exported.
            Tags = parameter.Tags;
            WriteHeader = parameter.WriteHeader;
            ExportFilePath = parameter.ExportFilePath;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

        protected override RENVETIXExcelWriterResult InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            string path = string.Empty;
            RENVETIXExcelWriterResult result = null;
            try
            {
                var xmlGen = new XMLCodeListExportGenerator(Session, Tags, WriteHeader);
                // The matrix must exist before CreateXML writes it out.
                xmlGen.CreateMatrix();
                path = xmlGen.CreateXML(ExportFilePath);
                result = WriteToFile(path);
            } finally
            {
                // Removes the intermediate XML even when conversion throws; if CreateXML failed,
                // path is still empty and nothing is deleted.
                if (!string.IsNullOrEmpty(path)) {
                    File.Delete(path);
                }
            }
            return result;
        }
        
        private RENVETIXExcelWriterResult WriteToFile(string xmpFilePath)
        {
            var exporter = new AsposeExcelExporter(xmpFilePath, ExportFilePath, SpreadSheetFormats.Xlsx);
            exporter.Export();
            return exporter.Result;
        }
    }
}

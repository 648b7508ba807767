/*
 * Writes one WordList to a spreadsheet file as a project business action. InternalExecute has
 * XMLStopGoListExportGenerator build XML from the list, then AsposeExcelExporter writes that XML
 * to the given file name in xlsx format. The exporter's Result is what the action returns.
 */
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.AsposeExtensions;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
	public class StopGoListExportAction : ProjectBusinessAction<RENVETIXExcelWriterResult, NoExecuteParameters>
	{
		public StopGoListExportAction(ProjectSession session, WordList list, string fileName)
			: base(session)
		{
            WordList = list;
            ExportFileName = fileName;
        }

        private WordList WordList;
        private string ExportFileName;

        /// <summary>
        /// This action reports Prohibits as its transaction requirement to the base action class.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

        protected override RENVETIXExcelWriterResult InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            XMLStopGoListExportGenerator gen = new XMLStopGoListExportGenerator(WordList, true);
            AsposeExcelExporter exp = new AsposeExcelExporter(gen.CreateXML(), ExportFileName, SpreadSheetFormats.Xlsx);
            exp.Export();

            // Result is read only after Export has run.
            return exp.Result;
         }
    }
}

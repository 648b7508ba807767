/*
 * Runs a codebook export as a project action outside any transaction, handing the session and
 * parameters to an XML generator that writes to the parameters' export path.
 */
using System.Runtime.CompilerServices;
using NLog;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
	public class ExportCodebookAction : ProjectBusinessAction<bool, NoExecuteParameters>
	{
		private ExportCodebookParameters Parameters;
		private string ExportFilePath => Parameters?.ExportFilePath;
		
		public ExportCodebookAction(ProjectSession session, ExportCodebookParameters parameters) : base(session)
		{
			Parameters = parameters;
		}

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			var xmlGen = new XMLCodebookExportGenerator(Session, Parameters);
			xmlGen.WriteFoFile(Parameters.ExportFilePath);
			
			// Returns true whenever writing returns, and a failure surfaces as an exception
			// instead.
			return true;
		}
	}
}

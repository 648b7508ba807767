using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents
{
	/// <summary>
	/// Writes the contents of several documents into one folder, each as
	/// <see cref="ExportDocumentContentAction"/> does; documents without content are skipped.
	/// </summary>
	public class ExportDocumentsContentAction : ProjectBusinessAction<bool, NoExecuteParameters>
	{
		private readonly IReadOnlyList<Document> Documents;
		private readonly string Folder;

		public ExportDocumentsContentAction(ProjectSession session, IEnumerable<Document> documents, string folder) : base(session)
		{
			Documents = documents.ToList();
			Folder = folder;
		}

		/// <summary>
		/// Runs only outside a transaction.
		/// </summary>
		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

		/// <summary>
		/// Returns true when every document had content.
		/// </summary>
		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			var all = true;
			foreach (var document in Documents)
			{
				all &= ExportDocumentContentAction.ExportContent(Session, document, Folder);
			}

			return all;
		}
	}
}

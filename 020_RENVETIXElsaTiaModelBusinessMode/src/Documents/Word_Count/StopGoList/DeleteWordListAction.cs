/*
 * Removes one given word list from the current project inside a required transaction. Matching is
 * by reference, so only that exact instance is removed.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Properties;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
	public class DeleteWordListAction : ProjectBusinessAction<bool, NoExecuteParameters>
	{
		private WordList WordList;

		public DeleteWordListAction(ProjectSession session, WordList wordList)
			: base(session)
		{
			Contract.RequiresNotNull(wordList, "wordList");
			WordList = wordList;
		}

		protected override TransactionRequirementEnum TransactionRequirement
		{
			get { return TransactionRequirementEnum.Requires; }
		}

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			// A different list object with equal contents is left alone. If the list is not in the
			// project, nothing changes and true is still returned.
			this.CurrentProject.WordLists.RemoveWhere(wl => object.ReferenceEquals(wl, this.WordList));
			return true;
		}
	}
}

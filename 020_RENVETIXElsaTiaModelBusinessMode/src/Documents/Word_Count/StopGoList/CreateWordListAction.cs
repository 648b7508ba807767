/*
 * Adds a new named and commented word list to the current project inside a required transaction.
 * The constructor builds a naming rule over the project's word lists. InternalCheckRules records a
 * NameNotUniqueError when that rule rejects the name. InternalExecute checks IsValid again and
 * returns null instead of adding an invalid list. The static patterns are added to new stop lists
 * as default entries by ImportExportStoppGoLists.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
	public class CreateWordListAction : ProjectBusinessAction<WordList, NoExecuteParameters>
	{
		/// <summary>
		/// Matches one word character that stands alone between word boundaries, such as "x" in "x
		/// ray".
		/// </summary>
		public static readonly string SingleCharacterExpression = "\\b(\\w)\\b".NlsNeutral();
		/// <summary>
		/// Matches a digit run optionally followed by repeated separator-plus-digits groups, for
		/// example "12", "3,14" or "1.000.5".
		/// </summary>
		public static readonly string NumberExpression = "(\\d+)(((.|,)\\d+)+)?".NlsNeutral();
		public static readonly string HyphensExpression = "-+".NlsNeutral();
		public static readonly string UnderScoreExpression = "_+".NlsNeutral();
		public static readonly string ZeroExpression = "0+".NlsNeutral();

		private string Name;
		private string Comment;
		private WordListType WordListtype;
		private WordListNamingRule Rule;

		public CreateWordListAction(ProjectSession session, string name, WordListType listType, string comment)
			: base(session)
		{
			this.Name = name;
			this.Comment = comment;
			this.WordListtype = listType;
			Rule = CreateNamingRule();
			Rule.Name = this.Name;
		}

		protected override TransactionRequirementEnum TransactionRequirement
		{
			get { return TransactionRequirementEnum.Requires; }
		}

		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();

			if (!Rule.IsNameValid())
			{
				ValidationErrors.Add(new NameNotUniqueError(Rule.Name));
			}
		}

		protected override WordList InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			if (!IsValid())
				return null;

			WordList list = new WordList(Name, WordListtype);
			list.Comment = Comment;

			CurrentProject.WordLists.Add(list);

			return list;
		}

		protected WordListNamingRule CreateNamingRule()
		{
			// The delegate reads CurrentProject.WordLists only when the rule is evaluated, so the
			// uniqueness check sees the lists present at check time.
			return new WordListNamingRule(delegate { return CurrentProject.WordLists; });
		}
	}
}

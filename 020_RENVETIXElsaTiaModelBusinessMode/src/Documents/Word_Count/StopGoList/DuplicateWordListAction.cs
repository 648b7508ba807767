using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
	// The word of a stop or go list, not the word of a word count (Documents.Word).
	using Word = RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.Word;

	/// <summary>
	/// Adds a copy of a list to the project: same type, comment and words, under the list's name
	/// made unique ("Stop words" becomes "Stop words (2)").
	/// </summary>
	public class DuplicateWordListAction : ProjectBusinessAction<WordList, NoExecuteParameters>
	{
		private readonly WordList WordList;

		public DuplicateWordListAction(ProjectSession session, WordList wordList)
			: base(session)
		{
			Contract.RequiresNotNull(wordList, "wordList");
			WordList = wordList;
		}

		protected override TransactionRequirementEnum TransactionRequirement
		{
			get { return TransactionRequirementEnum.Requires; }
		}

		protected override WordList InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			var rule = new WordListNamingRule(() => CurrentProject.WordLists);
			rule.Name = WordList.Name;

			var copy = new WordList(rule.CreateUniqueName(), WordList.ListType);
			copy.Comment = WordList.Comment;
			CurrentProject.WordLists.Add(copy);

			foreach (var word in WordList.Contents)
			{
				var wordCopy = new Word(word.Text, word.IsRegularExpression);
				wordCopy.IsEnabled = word.IsEnabled;
				wordCopy.Comment = word.Comment;
				copy.Contents.Add(wordCopy);
			}

			return copy;
		}
	}
}

/*
 * Removes selected entries from one stop or go list inside a required transaction. The constructor
 * rejects a null list or null words, and execution removes each given word by reference identity.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
	// The word of a stop or go list, not the word of a word count (Documents.Word).
	using Word = RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.Word;

	public class DeleteWordsAction : ProjectBusinessAction<bool, NoExecuteParameters>
	{
		private List<Word> Words;
		private WordList WordList;

		public DeleteWordsAction(ProjectSession session, WordList wordList, List<Word> words)
			: base(session)
		{
			Contract.RequiresNotNull(words, "words");
			Contract.RequiresNotNull(wordList, "wordList");

			this.Words = words;
			this.WordList = wordList;
		}

		protected override TransactionRequirementEnum TransactionRequirement
		{
			get { return TransactionRequirementEnum.Requires; }
		}

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			foreach (Word word in Words)
			{
				// Matching by reference removes only those exact entry objects. Words not in the
				// list are skipped silently, and a duplicate in Words removes nothing a second
				// time.
				this.WordList.Contents.RemoveWhere(w => object.ReferenceEquals(w, word));
			}

			return true;
		}
	}
}

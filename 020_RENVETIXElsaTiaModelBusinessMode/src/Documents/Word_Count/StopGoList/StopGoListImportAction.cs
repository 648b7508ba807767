using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
	// The word of a stop or go list, not the word of a word count (Documents.Word).
	using Word = RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.Word;

	/// <summary>
	/// Imports stop and go lists into the current project: the new lists are added as they are,
	/// the lists that share their name with a list of the project are resolved into that list as
	/// the <see cref="MergeWordListResolveType"/> says, or added under a new name.
	/// </summary>
	public class StopGoListImportAction : ProjectBusinessAction<bool, NoExecuteParameters>
	{
		private readonly IReadOnlyCollection<WordListData> NewLists;
		private readonly IReadOnlyCollection<WordListData> ExistingLists;
		private readonly MergeWordListResolveType Resolve;

		/// <summary>
		/// <paramref name="newLists"/> become new lists; <paramref name="existingLists"/> are
		/// resolved into the project's lists of the same name.
		/// </summary>
		public StopGoListImportAction(ProjectSession session, IReadOnlyCollection<WordListData> newLists,
			IReadOnlyCollection<WordListData> existingLists, MergeWordListResolveType resolve)
			: base(session)
		{
			Contract.RequiresNotNull(newLists, "newLists");
			Contract.RequiresNotNull(existingLists, "existingLists");

			NewLists = newLists;
			ExistingLists = existingLists;
			Resolve = resolve;
		}

		protected override TransactionRequirementEnum TransactionRequirement
		{
			get { return TransactionRequirementEnum.Requires; }
		}

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			foreach (var listData in NewLists)
			{
				var list = new WordList(listData.Name, listData.ListType);
				list.Comment = listData.Comment;
				CurrentProject.WordLists.Add(list);
				foreach (var wordData in listData.Words)
				{
					list.Contents.Add(CreateWord(wordData));
				}
			}

			foreach (var listData in ExistingLists)
			{
				if (Resolve == MergeWordListResolveType.AddWithNewName)
				{
					var rule = new WordListNamingRule(() => CurrentProject.WordLists);
					rule.Name = listData.Name;
					var newList = new WordList(rule.CreateUniqueName(), listData.ListType);
					newList.Comment = listData.Comment;
					CurrentProject.WordLists.Add(newList);
					foreach (var wordData in listData.Words)
					{
						newList.Contents.Add(CreateWord(wordData));
					}
					continue;
				}

				var list = CurrentProject.WordLists.FirstOrDefault(wl => wl.Name == listData.Name);
				if (list == null)
				{
					continue;
				}
				ResolveInto(list, listData);
			}

			return true;
		}

		private void ResolveInto(WordList list, WordListData listData)
		{
			switch (Resolve)
			{
				case MergeWordListResolveType.Keep:
					break;

				case MergeWordListResolveType.Add:
					foreach (var wordData in listData.Words.Where(wd => !list.Contents.Any(w => w.Text == wd.Text)))
					{
						list.Contents.Add(CreateWord(wordData));
					}
					break;

				case MergeWordListResolveType.Override:
					list.Contents.RemoveWhere(w => true);
					list.ListType = listData.ListType;
					list.Comment = listData.Comment;
					foreach (var wordData in listData.Words)
					{
						list.Contents.Add(CreateWord(wordData));
					}
					break;

				case MergeWordListResolveType.Merge:
					// Words of both lists are kept; a word that both hold takes the settings of
					// the imported one.
					foreach (var wordData in listData.Words)
					{
						var word = list.Contents.FirstOrDefault(w => w.Text == wordData.Text);
						if (word == null)
						{
							list.Contents.Add(CreateWord(wordData));
						}
						else
						{
							word.IsEnabled = wordData.IsEnabled;
							word.IsRegularExpression = wordData.IsRegex;
							word.Comment = wordData.Comment;
						}
					}
					break;
			}
		}

		private static Word CreateWord(WordData wordData)
		{
			var word = new Word(wordData.Text, wordData.IsRegex);
			word.IsEnabled = wordData.IsEnabled;
			word.Comment = wordData.Comment;
			return word;
		}
	}
}

/*
 * Turns a plain search string into a tree of match items and runs it against text segments. '|'
 * splits the string into alternatives joined by OR, spaces split each alternative into words
 * joined by AND, and a lone word becomes a single expression leaf; for example "red car|blue"
 * becomes OR(AND(red, car), blue). Assigning Find rebuilds the tree. Match wraps the segment text
 * in a search environment and hands it to the tree root.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria
{
	public class ExpressionSearchCriterion : SearchCriterion
	{
		private string _Find;
		public string Find
		{
			get => _Find;
			set
			{
				_Find = value;
				BuildSreachTree ();
			}
		}

		/// <summary>
		/// Root of the tree that Match evaluates; replaced on every rebuild.
		/// </summary>
		private SearchTreeItem SearchTree;
		
		public ExpressionSearchCriterion (string searchTerm, bool caseSensitive)
		{
			Find = searchTerm;
			SearchCaseSensitive = caseSensitive;
			// Rebuilt here because the Find setter ran before SearchCaseSensitive was assigned, so
			// the leaves it built carried the default false.
			BuildSreachTree ();
		}

		/// <summary>
		/// Uses a prebuilt tree as is; Find stays null, and assigning Find later replaces this
		/// tree.
		/// </summary>
		public ExpressionSearchCriterion (SearchTreeItem item, bool caseSensitive)
		{
			SearchTree = item;
			SearchCaseSensitive = caseSensitive;

		}

		public override IEnumerable<Range> Match (TextSegment segment)
		{
			SearchEnvironment environment = new SearchEnvironment (segment.Text);
			
			return SearchTree.Match (environment);
		}

		private void BuildSreachTree ()
		{
			char[] searchPhrase_or_SplitCharacters = new char[] {'|'};
			char[] searchPhrase_and_SplitCharacters = new char[] {' '};
			
			string[] phrases = Find.Split(searchPhrase_or_SplitCharacters, System.StringSplitOptions.RemoveEmptyEntries);

			// An empty or all-'|' string gives zero phrases and takes the OR branch with an empty
			// item list.
			if (phrases.Length == 1)
			{
				string[] words = Find.Split(searchPhrase_and_SplitCharacters, System.StringSplitOptions.RemoveEmptyEntries);
				
				if (words.Length == 1)
				{
					// The whole Find string is passed, not the split word, so surrounding spaces
					// are kept.
					SearchTree = new SearchTreeExpressionItem (Find, SearchCaseSensitive);
				}
				else
				{
					List<SearchTreeItem> andItems = new List<SearchTreeItem> ();

					foreach (var word in words)
					{
						andItems.Add (new SearchTreeExpressionItem (word, SearchCaseSensitive));
					}
					
					SearchTree = new SearchTreeConditionalItem (ConditionType.AND,
						SearchCaseSensitive, andItems);
				}
			}
			else
			{
				List<SearchTreeItem> orItems = new List<SearchTreeItem> ();

				foreach (var phrase in phrases)
				{
					var andWords = phrase.Split (searchPhrase_and_SplitCharacters,
						System.StringSplitOptions.RemoveEmptyEntries);
					// A phrase of only spaces gives zero words and lands in the AND branch with an
					// empty item list.
					if (andWords.Length == 1)
					{
						orItems.Add (new SearchTreeExpressionItem (andWords [0], SearchCaseSensitive));
					}
					else
					{
						List<SearchTreeItem> andItems = new List<SearchTreeItem>();
						foreach (var word in andWords)
						{
							andItems.Add (new SearchTreeExpressionItem (word, SearchCaseSensitive));
						}
				
						orItems.Add (new SearchTreeConditionalItem (ConditionType.AND,
							SearchCaseSensitive, andItems));
					}
				}

				SearchTree = new SearchTreeConditionalItem (ConditionType.OR, SearchCaseSensitive,
					orItems);
			}
		}
	}
}

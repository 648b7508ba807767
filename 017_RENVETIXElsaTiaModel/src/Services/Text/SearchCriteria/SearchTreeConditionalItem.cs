/*
 * Combines the results of child search items under AND or OR. OR returns the union of every
 * child's ranges. AND returns that union only when every child matches at least once, and an empty
 * list otherwise. Duplicate ranges are dropped with List.Contains, which relies on Range equality.
 */
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria
{
    public class SearchTreeConditionalItem : SearchTreeItem
    {
        ConditionType Condition;
        bool SearchCasesensitive;
        List<SearchTreeItem> SearchItems;

        public SearchTreeConditionalItem (ConditionType condition, bool caseSensitive, List<SearchTreeItem> items)
        {
            Condition = condition;
            SearchCasesensitive = caseSensitive;
            SearchItems = items;
        }

        public override IEnumerable<Range> Match (SearchEnvironment environment)
        {
            List<Range> result = new List<Range> ();
			
            // A condition other than AND or OR returns the empty list.
            switch (Condition)
            {
                case ConditionType.AND :
                    
                    result = MatchAND (environment);		
	
                    break;
                case ConditionType.OR :

                    result = MatchOR (environment);	
					
					break;
            }

            return result;
        }

		private List<Range> MatchOR( SearchEnvironment environemnt)
		{		
			List<Range> result = new List<Range> ();
			
			foreach (var item in SearchItems)
			{
				IEnumerable<Range> orResults = item.Match (environemnt);
				
				foreach (var newRange in orResults)
				{
					// If the children return {0–3} and {0–3, 5–8}, the result is {0–3, 5–8};
					// Contains is a linear scan, so cost grows quadratically with the range count.
					if (!result.Contains (newRange))
					{
						result.Add (newRange);
					}
				}
			}

			return result;
		}
		
		private List<Range> MatchAND( SearchEnvironment environemnt)
		{		
			// An AND with no child items returns an empty list.
			List<Range> result = new List<Range> ();
			
			foreach (var item in SearchItems)
			{
				IEnumerable<Range> andResults = item.Match (environemnt);
				if (andResults.Count () == 0)
				{
					//not all items in the and condition are found, 
					//therefor the search term doesn't match to that text segment.
					
					//abort search on that segment
					return new List<Range>();
				}
				
				foreach (var newRange in andResults)
				{
					if (!result.Contains (newRange))
					{
						result.Add (newRange);
					}
				}
			}

			return result;
		}
        
	}
}

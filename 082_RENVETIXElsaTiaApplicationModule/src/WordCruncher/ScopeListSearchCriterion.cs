/*
 * Filters scope list entries by text: the predicate built for a search string keeps only
 * ScopeListItem objects whose Name contains that string, ignoring case under the current culture.
 */
using RENVETIX.ElsaTia.UI.Filters;
using System;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using StringComparison = System.StringComparison;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
	public class ScopeListSearchCriterion : SimpleTextCriterionViewModel
	{
		public ScopeListSearchCriterion(UiString hintText)
		{
		
			HintText = hintText;
		}

		/// <summary>
		/// Every type is reported as affected; objects that are not ScopeListItem are rejected by
		/// the predicate instead.
		/// </summary>
		public override bool AffectsType(Type type)
		{
			return true;
		}

		protected override Predicate<object>GetTextSearchPredicate(string text)
		{
			return obj =>
			{
				ScopeListItem item = obj as ScopeListItem;

				if (item == null)
				{
					return false;
				}

				// A null Name never matches; text "ver" matches the Name "Cover Page".
				return item.Name != null && item.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
			};
		}
	}
}

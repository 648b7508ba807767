/*
 * Filters entity view models by a case-insensitive substring of their name, using the current
 * culture's rules. Tags are matched on LocalName instead of Name. The criterion only claims types
 * that implement IEntityViewModel.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class TagViewModelNameCriterion : SimpleTextCriterionViewModel
    {
        public TagViewModelNameCriterion()
        {
            
        }
        /// <summary>
        /// The hint is the text the search box shows while it is empty.
        /// </summary>
        public TagViewModelNameCriterion(UiString hintText)
        {
            HintText = hintText;
        }

        protected override Predicate<object> GetTextSearchPredicate(string text) =>
            obj =>
            {
                // Items that are not entity view models never match.
                if (!(obj is IEntityViewModel o))
                    return false;

                // For a tag, only LocalName is searched, never Name.
                if (o.Entity is Tag tag)
                {
                    string localName = tag.LocalName;
                    return localName != null && localName.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
                }

                // A missing entity or name counts as no match rather than throwing.
                string name = o.Entity?.Name;
                return name != null && name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
            };

        /// <summary>
        /// Tells the filter whether this criterion applies to items of the given type, including
        /// derived and implementing types.
        /// </summary>
        public override bool AffectsType(Type type) => typeof(IEntityViewModel).IsAssignableFrom(type);
    }
}

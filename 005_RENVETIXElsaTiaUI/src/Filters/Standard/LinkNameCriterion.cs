/*
 * Matches Link objects by name. A link matches when its source, its target or its relation type
 * has a Name containing the search text. The test ignores case under the current culture.
 * CheckName handles null entities and null names, and AffectsType limits the criterion to Link and
 * its subtypes.
 */
using System;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class LinkNameCriterion : SimpleTextCriterionViewModel
    {
        #region Constructors

        public LinkNameCriterion()
        { }

        public LinkNameCriterion(UiString hintText)
        {
            HintText = hintText;
        }

        #endregion Constructors

        #region Methods

        protected override Predicate<object> GetTextSearchPredicate(string text)
        {
            return new Predicate<object>(obj =>
                                            {
                                                if (!(obj is Link link)) return false;
                                                // Any one of the three names is enough, and || stops
                                                // at the first hit. Example: the text "cause"
                                                // matches a link whose RelationType is named
                                                // "Causes", even if neither endpoint's name contains
                                                // it.
                                                return CheckName(link.Source, text) ||
                                                    CheckName(link.Target, text) ||
                                                    CheckName(link.RelationType, text);                      
                                            });
        }

        /// <summary>
        /// Returns false rather than throwing when the entity or its Name is null. A missing
        /// endpoint or relation type therefore simply doesn't match.
        /// </summary>
        private static bool CheckName(Entity entity, string text)
        {
            if (entity == null || entity.Name == null)
            {
                return false;
            }
            return entity.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) !=  -1;
        }

        public override bool AffectsType(Type type)
        {
            // True for Link and any type derived from it.
            return typeof(Link).IsAssignableFrom(type);
        }

        #endregion Methods
    }
}

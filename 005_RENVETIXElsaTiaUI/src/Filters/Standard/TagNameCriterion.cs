/*
 * Matches Tag objects by LocalName. The test is a case-insensitive, current-culture substring
 * search, and tags with a null LocalName never match. AffectsType restricts the criterion to Tag
 * and its subtypes.
 */
using System;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class TagNameCriterion : SimpleTextCriterionViewModel
    {
        #region Constructors

        public TagNameCriterion()
        { }

        public TagNameCriterion(UiString hintText)
        {
            HintText = hintText;
        }

        #endregion Constructors


        #region Methods

        protected override Predicate<object> GetTextSearchPredicate(string text)
        {
            return new Predicate<object>( obj =>
                                        {
                                            // Non-Tag objects are rejected first. LocalName is
                                            // read once into a local for the null check and the
                                            // search.
                                            if (!(obj is Tag tag)) return false;
                                            string localName = tag.LocalName;
                                            // Example: the text "EMO" matches the local name
                                            // "Emotion", because the comparison ignores case and
                                            // IndexOf returns 0.
                                            return localName is not null && localName.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
                                        });
        }

        public override bool AffectsType(Type type)
        {
            return typeof(Tag).IsAssignableFrom(type);
        }

        #endregion Methods
    }
}

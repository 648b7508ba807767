/*
 * Turns a caller-supplied function of an item and the search text into an object predicate for the
 * text-search base. It matches only objects of type TItem, and AffectsType claims only TItem and
 * its derived types.
 */
using System;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Filters
{
    public class GenericSimpleTextCriterion<TItem> : SimpleTextCriterionViewModel
    {
        public Func<TItem, string, bool> Predicate { get; set; }

        public GenericSimpleTextCriterion()
        {
        }

        public GenericSimpleTextCriterion(Common.UiString hintText, Func<TItem, string, bool> predicate)
        {
            HintText = hintText;
            Predicate = predicate;
        }
        
        protected override Predicate<object> GetTextSearchPredicate(string text)
        {
            // The delegate is copied to a local, so a predicate already returned keeps the
            // function it was built with even if Predicate is reassigned later.
            var p = Predicate;
            if (p == null)
                return null;
            return obj =>
            {
                // Objects of any other type never match; e.g. with TItem a class, a string row
                // returns false.
                if (!(obj is TItem item))
                    return false;
                return p(item, text);
            };
        }

        public override bool AffectsType(Type type)
        {
            return typeof(TItem).IsAssignableFrom(type);
        }
    }
}

/*
 * A checkable list of ReviewCodeItem rows with a case-insensitive name search and a comparison
 * that orders rows by name, falling back to category.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    public partial class ReviewCodingList : CheckableListView
    {
        public ReviewCodingList()
        {
            InitializeComponent();
        }

        public override Type ItemType => typeof(ReviewCodeItem);

        protected override Predicate<object> GetSimpleSearchFilter(string text)
        {
            return obj => obj is not ReviewCodeItem item ? false : item.Name != null && item.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
        }

        public static int CompareReviewCodeItems(ReviewCodeItem a, ReviewCodeItem b)
        {
            // An item whose Name is empty or null is ordered by its Category instead, so a
            // nameless item in category "Emotion" sorts after one named "Anger".
            return (string.IsNullOrEmpty(a.Name) ? a.Category : a.Name).CompareTo(string.IsNullOrEmpty(b.Name) ? b.Category : b.Name);
        }
    }
}

/*
 * Turns each coded segment into a category set for alpha computation, where a segment may carry
 * several categories. All uncategorized segments share one empty set, which is created on first
 * use. For a categorized segment, the categories are filtered by the optional discriminator,
 * mapped through the aggregator and looked up in the category-set mapping.
 */
using System;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Internals
{
    #region using directives

    #endregion

    internal sealed class MultivalueAplhaData<TCategory> : AlphaData<TCategory>
    {
        #region Constants

        #endregion

        #region Fields

        private CategorySet<TCategory> _NotCoded;

        #endregion

        #region Constructors/destructors

        public MultivalueAplhaData(IData<TCategory> data, bool aggregateSemanticDomains, Func<TCategory, bool> discriminator = null)
            : base(data, aggregateSemanticDomains, discriminator)
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// Cached so that every uncoded segment returns the same empty set instance.
        /// </summary>
        private CategorySet<TCategory> NotCoded => _NotCoded ?? (_NotCoded = CategorySetMapping.GetCategorySet(Array.Empty<TCategory>()));

        #endregion

        #region Delegates and events

        #endregion

        #region Interface implementations

        #endregion

        #region Methods

        protected override CategorySet<TCategory> GetCategorySet(ISegment<TCategory> segment, Func<TCategory, bool> discriminator, Func<TCategory, TCategory> categoryAggregator)
        {
            if (!segment.IsCategorized)
            {
                return NotCoded;
            }
            // Filtering runs before aggregation, so the discriminator sees the raw categories; a
            // null discriminator keeps them all.
            var categoryStrings = (discriminator == null ? segment.Categories : segment.Categories.Where(discriminator)).Select(categoryAggregator);
            return CategorySetMapping.GetCategorySet(categoryStrings);
        }

        #endregion
    }
}

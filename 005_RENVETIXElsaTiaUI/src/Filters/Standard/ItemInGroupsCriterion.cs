/*
 * Tests an item against several groups at once. The groups, a FilterSetOperation and a union
 * heading and an intersection heading go to the base class. This class supplies only the
 * membership test for one item and one group. It returns either the caller's Predicate or a
 * default test that looks the item up in the group's AllQueryElements. It never combines results
 * across groups itself.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class ItemInGroupsCriterion<TGroup, TItem> : MultipleItemsCriterionViewModel<TGroup, TItem> 
        where TGroup : class
        where TItem : class
    {
        #region Constructors

        public ItemInGroupsCriterion()
        { }

        /// <summary>
        /// Constructors that take no groups or no set operation leave those to the base class. Each
        /// constructor stores the optional custom predicate.
        /// </summary>
        public ItemInGroupsCriterion(UiString unionHeading, UiString intersectionHeading,
                                     Func<TItem, TGroup, bool> predicate = null)
            : base(unionHeading, intersectionHeading)
        {
            Predicate = predicate;
        }

        public ItemInGroupsCriterion(UiString unionHeading, UiString intersectionHeading,
                                     IEnumerable<TGroup> items, Func<TItem, TGroup, bool> predicate = null)
            : base(unionHeading, intersectionHeading, items)
        {
            Predicate = predicate;
        }

        public ItemInGroupsCriterion(UiString unionHeading, UiString intersectionHeading,
                                     IEnumerable<TGroup> items, FilterSetOperation setOperation,
                                     Func<TItem, TGroup, bool> predicate = null, string displayMember = null)
            : base(unionHeading, intersectionHeading, items, setOperation)
        {
            Predicate = predicate;
            // DisplayMember is changed only for non-empty text. Otherwise its current value is
            // kept.
            if (!string.IsNullOrEmpty(displayMember))
            {
                DisplayMember = displayMember;
            }
        }

        #endregion Constructors

     
        #region Properties

        /// <summary>
        /// Optional custom test called with the candidate item and one group. When set, it is
        /// returned as is instead of the default membership check.
        /// </summary>
        public Func<TItem, TGroup, bool> Predicate { get; set; }

        #endregion Properties
        

        #region Methods
        
        /// <summary>
        /// Never returns null: the result is either the custom function or the default one. There
        /// is no check on the selected groups here, unlike the single-group criterion.
        /// </summary>
        protected override Func<TItem, TGroup, bool> GetCandidatePredicate()
        {
            // Predicate is read once per call. Setting the property later affects only functions
            // obtained afterwards.
            Func<TItem, TGroup, bool> predicate = Predicate;
            if (predicate != null)
            {
                return predicate;
            }

            return new Func<TItem, TGroup, bool>((candidate, set) =>
            {
                // A group without IQueryContext<TItem> gives false for every candidate.
                if (!(set is IQueryContext<TItem> queryableSet)) return false;
                return queryableSet.AllQueryElements.Contains(candidate);
            });
        }

        #endregion Methods
    }
}

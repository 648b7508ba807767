/*
 * Tests whether an item belongs to one selected group. GetCandidatePredicate binds the current
 * group to either a caller-supplied two-argument Predicate or a default membership test. The
 * default test looks the item up in the group's IQueryContext<TItem>.AllQueryElements. With no
 * group selected, no predicate is returned.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class ItemInGroupCriterion<TGroup, TItem> : SingleItemCriterionViewModel<TGroup, TItem>
        where TGroup : class
        where TItem : class
    {
        #region Constructors

        public ItemInGroupCriterion()
        { }

        /// <summary>
        /// Both predicate and displayMember are optional. DisplayMember is assigned only for
        /// non-empty text, so any value it already holds stays otherwise.
        /// </summary>
        public ItemInGroupCriterion(UiString heading, TGroup group, Func<TItem, TGroup, bool> predicate = null, string displayMember = null)
        { 
            Predicate = predicate;
            Heading = heading;
            Item = group;
            if (!string.IsNullOrEmpty(displayMember))
            {
                DisplayMember = displayMember;
            }
        }

        #endregion Constructors


        #region Properties
        
        /// <summary>
        /// Optional custom membership test, called with the candidate item and the selected group.
        /// When it is set, it replaces the AllQueryElements lookup.
        /// </summary>
        public Func<TItem, TGroup, bool> Predicate { get; set; }

        #endregion Properties


        #region Methods

        protected override Predicate<TItem> GetCandidatePredicate()
        {
            // Item and Predicate are both copied into locals. The returned closure therefore keeps
            // the group and the test that were current when it was built.
            TGroup group = Item;
            if (group == null)
            {
                // No group selected means no membership test. The caller receives null instead of
                // a predicate.
                return null;
            }
            Func<TItem, TGroup, bool> predicate = Predicate;
            if (predicate != null)
            {
                return new Predicate<TItem>(candidate => predicate(candidate, group));
            }

            return new Predicate<TItem>(candidate =>
            {
                // A group that does not implement IQueryContext<TItem> matches no candidate. The
                // type test runs on every call of the predicate.
                if (!(group is IQueryContext<TItem> queryableGroup)) return false;
                return queryableGroup.AllQueryElements.Contains(candidate);
            });
        }
        #endregion Methods
    }
}

/*
 * Shows relation types as a list: it reports RelationTypeViewModel as its item type, filters items
 * by a case-insensitive substring match on Name, and provides a static comparison that orders
 * items by their relation's foreground color sort number, with uncolored relations first.
 */
using System;

using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.RelationTypes;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    /// <summary>
    /// Interaction logic for RelationTypeList.xaml
    /// </summary>
    public partial class RelationTypeList : GenericListView
    {
        #region construction
        public RelationTypeList()
            : base()
        {
            // Loads the layout defined in the XAML markup for this list.
            this.InitializeComponent();
        }
        #endregion

        #region override protected properties
        /// <summary>
        /// The type of the items shown in the list.
        /// </summary>
        public override Type ItemType
        {
            get
            {
                return typeof(RelationTypeViewModel);
            }
        }
        #endregion

        #region override
        /// <summary>
        /// Creates a predicate used for simple search.
        /// </summary>
        /// <param name="text">The text which was entered to search.</param>
        /// <returns>An instance of type Predicate&lt;object&gt;. </returns>
        protected override Predicate<object> GetSimpleSearchFilter(string text)
        {
            // The delegate captures the search text and is applied to each list item.
            return delegate(object obj)
            {
                RelationTypeViewModel information = obj as RelationTypeViewModel;
                // Items that are not RelationTypeViewModel, or have a null Name, never match.
                if (information != null && information.Name != null)
                {
                    // Uses the current culture and ignores case, so "rel" matches "Parent
                    // Relation"; an empty text matches every named item because IndexOf returns 0.
                    return (information.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1);
                }
                return false;
            };
        }
        #endregion

        #region Sort events

        public static int CompareColorHue(RelationTypeViewModel modelA, RelationTypeViewModel modelB)
        {
            Entity relationA = modelA.Relation;
            Entity relationB = modelB.Relation;

            // With no color on either side, the names decide the order.
            if (relationA.ColorDefinition == null && relationB.ColorDefinition == null)
            {
                return relationA.Name.CompareTo(relationB.Name);
            }
            // An uncolored relation sorts before a colored one.
            if (relationA.ColorDefinition == null)
            {
                return -1;
            }
            if (relationB.ColorDefinition == null)
            {
                return 1;
            }

            RgbColorValue colorA = relationA.ColorDefinition.ForgroundColorValue;
            var hueA = colorA.ColorSortNumber;
            var hueB = relationB.ColorDefinition.ForgroundColorValue.ColorSortNumber;

            // A lower ColorSortNumber sorts first, so 10 against 20 returns a negative value.
            return hueA.CompareTo(hueB);
        }


        #endregion
    }

}

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.Filters
{
    /// <summary>
    /// A criterion built from one selected item (a group, code, document...): the elements of
    /// that item pass.
    /// </summary>
    public class SingleItemCriterion<T> : FilterCriterion<T> where T : ProjectLibraryObject
    {
        /// <summary>
        /// Creates the criterion for <paramref name="item"/>, described by <paramref name="heading"/>.
        /// </summary>
        public SingleItemCriterion(TermComponent<T> term, ProjectLibraryObject item, EntityType resultEntityType, UiString heading)
            : base(term, resultEntityType)
        {
            this.Item = item;
            this.Heading = heading;
        }

        /// <summary>
        /// The selected item.
        /// </summary>
        public ProjectLibraryObject Item { get; }

        /// <summary>
        /// The text that describes the criterion in a filter panel.
        /// </summary>
        public UiString Heading { get; }
    }
}

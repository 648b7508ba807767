/*
 * Clears both sides of a junction object that pairs a group with an item when either side is
 * missing or not primary reachable. The two property definitions given at construction choose
 * which properties of the junction type hold the group and the item, so one generic class serves
 * several junction kinds.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    /// <summary>
    /// This rule concerns many to many relations with a junction object.
    /// </summary>
    class ManyToManyReferenceToDeletedObjectsRule<TJunction, TGroup, TItem> : RepairModelInconsistencyRule
        where TJunction : ProjectLibraryObject
        where TGroup : ProjectLibraryObject
        where TItem : ProjectLibraryObject
    {
        /// <summary>
        /// Read and written through GetProperty and SetProperty on each junction. Both are set once
        /// and checked for null by the constructor.
        /// </summary>
        private readonly PropertyDefinition<TJunction, TGroup> GroupProperty;
        private readonly PropertyDefinition<TJunction, TItem> ItemProperty;

        public ManyToManyReferenceToDeletedObjectsRule(PropertyDefinition<TJunction, TGroup> groupProperty, PropertyDefinition<TJunction, TItem> itemProperty)
        {
            Contract.RequiresNotNull(groupProperty, "groupProperty");
            Contract.RequiresNotNull(itemProperty, "itemProperty");
            GroupProperty = groupProperty;
            ItemProperty = itemProperty;
        }

        public override void Repair(RepairModelContext context)
        {            
            foreach (TJunction item in context.GetAllReachableItems<TJunction>() )
            {
                TGroup group = item.GetProperty(GroupProperty);
                TItem target = item.GetProperty(ItemProperty);
                // A junction with both sides already null is skipped, so repeated runs leave it
                // untouched.
                if (target != null || group != null)
                {
                    // Example: a reachable group paired with a null item, or with an item reached
                    // only as a secondary object, gets both properties reset. Because of the class
                    // constraints, default(TGroup) and default(TItem) are null.
                    if (target == null || group == null || !context.IsPrimaryReachable(target) || !context.IsPrimaryReachable(group))
                    {
                        item.SetProperty(GroupProperty, default(TGroup));
                        item.SetProperty(ItemProperty, default(TItem));
                    }
                }
            }
        }
    }
}

/*
 * Checks owner ids against the valid users for fifteen item kinds: users, color definitions, memo
 * types, relation types, documents, layers, memos, tags, quotations, links, network views and the
 * four group kinds. Each item whose owner id does not resolve is registered in the missing-users
 * registry with one shared callback. The callback later clears the item's raw owner id and assigns
 * the replacement user. Only the item type changes from loop to loop.
 */
#region Using Directives

using System;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
    internal class EntityOwnerRule : RepairDataInconsistencyRule
    {
        #region Members

        public override void Examine (RepairDataContext context)
        {
            // Users are checked too, because a user's owner is itself a user. A user whose owner
            // id is invalid is registered like any other item.
            foreach (User user in context.GetItems<User> ())
            {
                // IsValidObjectId decides what counts as valid. Each failing item is registered
                // separately, so one bad owner id shared by three items produces three
                // registrations.
                if (!context.IsValidObjectId<User> (user.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject (user.OwnerId, user, FixOwner);
                }
            }

            // Only types that have a loop here are checked. A newly owned type needs its own loop
            // like these, or its broken owner ids are never reported.
            foreach (ColorDefinition colorDefinition in context.GetItems<ColorDefinition> ())
            {
                if (!context.IsValidObjectId<User> (colorDefinition.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject (colorDefinition.OwnerId, colorDefinition, FixOwner);
                }
            }

            foreach (MemoType memoType in context.GetItems<MemoType> ())
            {
                if (!context.IsValidObjectId<User> (memoType.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject (memoType.OwnerId, memoType, FixOwner);
                }
            }

            foreach (RelationType relationType in context.GetItems<RelationType> ())
            {
                if (!context.IsValidObjectId<User> (relationType.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject (relationType.OwnerId, relationType, FixOwner);
                }
            }

            // All kinds go into the same MissingUsers registry, whether the item is a document, a
            // memo or a link.
            foreach (Document document in context.GetItems<Document> ())
            {
                if (!context.IsValidObjectId<User> (document.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject (document.OwnerId, document, FixOwner);
                }
            }

            foreach (Layer layer in context.GetItems<Layer> ())
            {
                if (!context.IsValidObjectId<User> (layer.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject (layer.OwnerId, layer, FixOwner);
                }
            }

            foreach (Memo memo in context.GetItems<Memo>())
            {
                if (!context.IsValidObjectId<User>(memo.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject(memo.OwnerId, memo, FixOwner);
                }
            }

            foreach (Tag tag in context.GetItems<Tag> ())
            {
                if (!context.IsValidObjectId<User> (tag.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject (tag.OwnerId, tag, FixOwner);
                }
            }

            foreach (Quotation quotation in context.GetItems<Quotation> ())
            {
                if (!context.IsValidObjectId<User> (quotation.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject (quotation.OwnerId, quotation, FixOwner);
                }
            }

            foreach (Link link in context.GetItems<Link> ())
            {
                if (!context.IsValidObjectId<User> (link.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject (link.OwnerId, link, FixOwner);
                }
            }

            foreach (NetworkView networkView in context.GetItems<NetworkView> ())
            {
                if (!context.IsValidObjectId<User> (networkView.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject (networkView.OwnerId, networkView, FixOwner);
                }
            }

            // The four group kinds come from the Groups namespace and are checked with the same
            // test as the core items.
            foreach (DocumentGroup documentGroup in context.GetItems<DocumentGroup> ())
            {
                if (!context.IsValidObjectId<User> (documentGroup.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject (documentGroup.OwnerId, documentGroup, FixOwner);
                }
            }

            foreach (MemoGroup memoGroup in context.GetItems<MemoGroup> ())
            {
                if (!context.IsValidObjectId<User> (memoGroup.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject (memoGroup.OwnerId, memoGroup, FixOwner);
                }
            }

            foreach (TagGroup tagGroup in context.GetItems<TagGroup> ())
            {
                if (!context.IsValidObjectId<User> (tagGroup.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject (tagGroup.OwnerId, tagGroup, FixOwner);
                }
            }

            foreach (NetworkViewGroup networkViewGroup in context.GetItems<NetworkViewGroup> ())
            {
                if (!context.IsValidObjectId<User> (networkViewGroup.OwnerId))
                {
                    context.MissingUsers.RegisterMissingObject (networkViewGroup.OwnerId, networkViewGroup, FixOwner);
                }
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// This receives the registered item and the user supplied for its missing owner id. The
        /// Entity cast needs every item registered with this callback to be an Entity; otherwise it
        /// throws InvalidCastException.
        /// </summary>
        private void FixOwner (RENVETIX.ElsaTia.Model.Core.ProjectLibraryObject obj, User user, RepairDataContext context)
        {
            var entity = (Entity) obj;

            // The unresolved raw owner id is cleared through the transaction, and then the
            // replacement is assigned through the Owner property.
            CoreModel.Entity.Properties.OwnerIdProperty.SetValue (entity, context.Transaction, Guid.Empty);
            entity.Owner = user;
        }

        #endregion
    }
}

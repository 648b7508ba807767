/*
 * Adds tags to a tag group during a merge, supplying the overrides that a generic
 * add-items-to-group action calls. Membership is judged on the group's explicit entries only. A
 * smart tag whose stored query refers to the group's own Id is refused: AddItemToGroup returns
 * false for it, and InternalCheckRules records a GroupInSmartTagError. Both paths rely on
 * GroupInSmartTag, which materializes the tag's packed query term and walks it recursively with
 * TermContains.
 */
using System;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge
{
    class AddTagsToTagGroupMergeAction: AddItemsToGroupAction<TagGroup, Tag>
    {
        public AddTagsToTagGroupMergeAction(ProjectSession projectSession, TagGroup group)
            : base(projectSession, group, false)
        {
        }

        protected override UiString ItemAlreadyInGroupText
        {
            get { return UiStrings.Global__The_code_is_already_in_the_code_group〳Period〵.UiString(); }
        }

        /// <summary>
        /// Only explicit entries are looked at, so a tag that reaches the group in any other way is
        /// not counted as already present.
        /// </summary>
        protected override bool GroupContainsItem(Tag item)
        {
            return Group.ExplicitEntries.Contains(item);
        }

        protected override bool AddItemToGroup(Tag item)
        {
            // Example: a smart tag whose query has a value term referencing this group's Id is not
            // added, and the caller gets false.
            if (item.IsSmart && GroupInSmartTag(Group, item))
            {
                return false;
            }

            // Otherwise the result is whatever the explicit entry collection reports from its Add.
            return Group.ExplicitEntries.Add(item);
        }

        protected override void InternalCheckRules()
        {
            // Base rules run first; the smart-tag check only appends further errors to
            // ValidationErrors.
            base.InternalCheckRules();
            if (Group != null)
            {
                foreach (var item in Items)
                {
                    // Null items are skipped, and each offending smart tag yields its own error.
                    if (item != null && item.IsSmart && GroupInSmartTag(Group, item))
                    {
                        ValidationErrors.Add(new GroupInSmartTagError(item, Group));
                    }
                }
            }
        }

        private bool GroupInSmartTag(Group group, Tag tag)
        {
            if (tag.IsSmart)
            {
                // The stored term is rebuilt as an object tree so it can be searched; the cast
                // assumes a quotation term.
                TermComponent<Quotation> materialized = (TermComponent<Quotation>)QueryTermMaterializer.Materialize(tag.PackedTerm.Storage);
                return TermContains(materialized, group.Id);
            }

            return false; 
        }

        /// <summary>
        /// Value terms are searched, and the children of every kind of operation term are
        /// searched in turn.
        /// </summary>
        private bool TermContains(TermComponent<Quotation> materialized, Guid id)
        {
            // A value term matches when any of its references has an ObjectId equal to the Id;
            // without a match the search falls through to the child check below.
            if (materialized.Type == QueryTermType.Value)
            {
                foreach (var item in ((AtomicTerm<Quotation>)materialized).References)
                {
                    if (item.ObjectId == id)
                    {
                        return true;
                    }
                }
            }

            var operation = materialized as Term<Quotation>;
            if (operation != null)
            {
                // Children are searched in order and the first match ends the walk; a term with no
                // match anywhere yields false.
                foreach (var child in operation.Children)
                {
                    if (TermContains(child, id))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}

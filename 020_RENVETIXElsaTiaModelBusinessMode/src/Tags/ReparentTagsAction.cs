/*
 * Moves a set of tags under a new parent tag, or to the top level when the parent is null, and
 * reports one result per tag. InternalCheckRules records validation errors without changing
 * anything. InternalExecute turns an independent-code parent into a dependent code, picks each
 * tag's new effective type, re-parents it and makes its name unique. The costly quotation checks
 * run during validation when ValidatePerformanceIntensiveRules is true, and otherwise during
 * execution. Changing any of the three inputs clears earlier validation results, so validation
 * must run again after they change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    /// <summary>
    /// Business action whose result is one ReparentResult per moved or rejected tag. It needs no
    /// execute parameters.
    /// </summary>
    public class ReparentTagsAction : ProjectBusinessAction<IEnumerable<ReparentTagsAction.ReparentResult>, NoExecuteParameters>
    {
        private IEnumerable<Tag> _Tags;
        private Tag _NewParent;
        private bool _ValidatePerformanceIntensiveRules;


        public IEnumerable<Tag> Tags
        {
            get
            {
                return _Tags;
            }
            set
            {
                // A null collection, or one holding a null tag, is rejected at assignment, so
                // later loops need no null checks.
                Contract.RequiresNotNull(value);
                Contract.CollectionMayNotContainNulls(value);

                // Cached validation results are cleared only when a different value is assigned;
                // assigning the same value keeps them.
                var changing = _Tags != value;

                _Tags = value;
                if (changing) ClearValidationResults();
            }
        }

        public Tag NewParent
        {
            get
            {
                return _NewParent;
            }
            set
            {
                // A null parent is allowed and means the tags go to the top level.
                var changing = _NewParent != value;

                _NewParent = value;
                if (changing) ClearValidationResults();
            }
        }

        /// <summary>
        /// When true, the quotation-based rules run in InternalCheckRules; when false,
        /// InternalExecute runs them instead.
        /// </summary>
        public bool ValidatePerformanceIntensiveRules
        {
            get
            {
                return _ValidatePerformanceIntensiveRules;
            }
            set
            {
                var changing = _ValidatePerformanceIntensiveRules != value;

                _ValidatePerformanceIntensiveRules = value;
                if (changing) ClearValidationResults();
            }
        }

        /// <summary>
        /// The tags go through the Tags setter, so the null checks also apply here.
        /// </summary>
        public ReparentTagsAction(ProjectSession projectSession, IEnumerable<Tag> tags, Tag newParent = null)
            : base(projectSession)
        {
            Tags = tags;
            NewParent = newParent;
        }

        protected override BusinessAction.TransactionRequirementEnum TransactionRequirement
        {
            // Quotation lookups below read TransactionManager.AmbientTransaction, so the action
            // declares that it requires a transaction.
            get { return BusinessAction.TransactionRequirementEnum.Requires; }
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            // Stays null unless the parent keeps mutually exclusive values and the costly rules
            // are on; the per-tag conflict check below only runs when it is filled.
            Dictionary<Quotation, Tag> allQuotationParents = null;

            // Stays null when NewParent is null; otherwise it is the effective type the parent
            // will have after execution.
            EffectiveType? newEffectiveType = default;

            if (NewParent != null)
            {
                // Check the parent's effective type
                switch (NewParent.EffectiveType)
                {
                    case EffectiveType.DependentCode:
                        // Keep the new parent's type.
                        newEffectiveType = NewParent.EffectiveType;
                        break;

                    case EffectiveType.IndependentCode:
                        // make sure that the code will be a dependent code.
                        newEffectiveType = EffectiveType.DependentCode;
                        break;

                    // Any parent type other than a code stops validation at once with a single
                    // error, and no tag is checked.
                    default:
                        ValidationErrors.Add(new InvalidTagParentError($"Cannot have a {NewParent.EffectiveType} as parent for other codes.", NewParent));
                        return;
                }

                if(newEffectiveType == EffectiveType.DependentCode && NewParent.IsSmart)
                {
                    ValidationErrors.Add(new InvalidTagParentError($"Cannot have a smart code as parent to another code.", NewParent));
                    return;
                }

                if (ValidatePerformanceIntensiveRules)
                {
                    // Check if the new parent is a code which has any codings. As a category values codings would really be misplaced.
                    if (newEffectiveType == EffectiveType.DependentCode && NewParent.GetOutgoingQuotations(TransactionManager.AmbientTransaction).Any())
                    {
                        ValidationErrors.Add(new CannotConvertIndependentCodeWithCodingsToCategoryError(NewParent));
                        return;
                    }

                    if (newEffectiveType == EffectiveType.DependentCode && NewParent.MutuallyExclusiveValues)
                    {
                        // Maps each quotation already coded by one of the parent's children to
                        // that child, so tags that reuse a quotation can be found.
                        allQuotationParents = new Dictionary<Quotation, Tag>();

                        foreach (var child in NewParent.Children)
                        {
                            foreach (var quotation in child.GetOutgoingQuotations(TransactionManager.AmbientTransaction))
                            {
                                allQuotationParents[quotation] = child;
                            }
                        }
                    }
                }
            }

            // Each tag gets at most one error: the first failing rule adds it and skips to the
            // next tag.
            foreach (var tag in Tags)
            {
                //> Basic Rules

                if (NewParent != null && tag.TagType != NewParent.TagType)
                {
                    ValidationErrors.Add(new InvalidTagParentError($"Cannot move a {tag.TagType} under a {NewParent.TagType}.", NewParent, tag));
                    continue;
                }


                if (tag.EffectiveType == EffectiveType.CategoryValue)
                {
                    ValidationErrors.Add(new InvalidTagParentError("Cannot move a variable-value under other codes. Variable-values are generated by the system.", NewParent, tag));
                    continue;
                }

                // With a null NewParent this also rejects a tag that is already at the top level.
                if (tag.Parent == NewParent)
                {
                    ValidationErrors.Add(new InvalidTagParentError("The tag is already paranted by the new parent.", NewParent, tag));
                    continue;
                }

                if (CheckCyclicHierarchy(tag, NewParent))
                {
                    ValidationErrors.Add(new InvalidTagParentError("The code and the new parent will create a cyclic hierarchy.", NewParent, tag));
                    continue;
                }

                if(tag.IsSmart && NewParent != null)
                {
                    // Move under a category.
                    ValidationErrors.Add(new InvalidTagParentError($"Cannot move a smart code under a {newEffectiveType}.", NewParent, tag));
                    continue;
                }

                // Checking is NewParent is null, in reality it means level 0
                var resultEffectiveType = tag.EffectiveType;
                if (NewParent == null && resultEffectiveType == EffectiveType.CategoryAtTopLevel)
                {
                    resultEffectiveType = EffectiveType.IndependentCode;
                }
                else if (NewParent != null && newEffectiveType == EffectiveType.DependentCode && resultEffectiveType == EffectiveType.IndependentCode)
                {
                    resultEffectiveType = EffectiveType.CategoryAtTopLevel;
                }

                // Tag checks the computed type against the parent's future type and returns a
                // message, or null when the pair is allowed.
                var error = Tag.CheckEffectiveTypeAndParent(resultEffectiveType, newEffectiveType);
                if (error != null)
                {
                    ValidationErrors.Add(new InvalidTagParentError(error, NewParent, tag));
                    continue;
                }

                // Check if any codings already exist in the new parent.
                if (ValidatePerformanceIntensiveRules && allQuotationParents != null)
                {
                    var conflictingQuotations = new List<(Quotation Quotation, Tag NewParent)>();

                    var outgoingQuotations = tag.GetOutgoingQuotations(TransactionManager.AmbientTransaction);
                    foreach (var outgoingQuotation in outgoingQuotations)
                    {
                        var newParent = allQuotationParents.GetValueOrDefault(outgoingQuotation);
                        if (newParent != null)
                        {
                            conflictingQuotations.Add((outgoingQuotation, newParent));
                        }

                        // The tag's own quotations are added after the lookup, so a later tag in
                        // the same batch that shares a quotation conflicts with this one. This
                        // happens even when this tag has a conflict too.
                        allQuotationParents[outgoingQuotation] = tag;
                    }

                    if (conflictingQuotations.Count > 0)
                    {
                        ValidationErrors.Add(new MutiallyExclusiveCategoryValueError(NewParent, tag, conflictingQuotations));
                        continue;
                    }
                }
            }


        }

        /// <summary>
        /// Walks up from the proposed parent to the root. The result is true when the tag itself is
        /// found, meaning the parent is the tag or one of its descendants. Example: in A &gt; B
        /// &gt; C, moving A under C visits C, B, then A and returns true.
        /// </summary>
        private static bool CheckCyclicHierarchy(Tag tag, Tag parent)
        {
            if (parent == null) return false;
            if (tag == null) return false;

            if (tag == parent) return true;

            return CheckCyclicHierarchy(tag, parent.Parent);
        }

        protected override IEnumerable<ReparentResult> InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // With no tags nothing changes, not even the parent's type.
            if (Tags.Any() == false)
            {
                return Array.Empty<ReparentResult>();
            }

            Dictionary<Quotation, Tag> allQuotationParents = null;

            if (NewParent != null)
            {
                // Make sure that the new parent will be a category.
                if (!ValidatePerformanceIntensiveRules)
                {
                    if (NewParent.EffectiveType == EffectiveType.IndependentCode && NewParent.GetOutgoingQuotations(TransactionManager.AmbientTransaction).Any())
                    {
                        var error = new CannotConvertIndependentCodeWithCodingsToCategoryError(NewParent);
                        // Every tag gets the same error and nothing is changed, including the
                        // parent.
                        return Tags.Select(tag => new ReparentResult(tag, error)).ToArray();
                    }

                    if (NewParent.EffectiveType == EffectiveType.DependentCode && NewParent.MutuallyExclusiveValues)
                    {
                        allQuotationParents = new Dictionary<Quotation, Tag>();

                        foreach (var child in NewParent.Children)
                        {
                            foreach (var quotation in child.GetOutgoingQuotations(TransactionManager.AmbientTransaction))
                            {
                                allQuotationParents[quotation] = child;
                            }
                        }
                    }

                }

                // The parent is converted before any tag moves, so from here on a non-null parent
                // is always a dependent code.
                if(NewParent.EffectiveType == EffectiveType.IndependentCode)
                {
                    NewParent.ChangeEffectiveType(EffectiveType.DependentCode);
                    EnsureUniqueName(NewParent);
                    NewParent.RecordCodingModification();
                }
            }

            // A category or category value whose parent is also in the batch is left out. It stays
            // under that parent and moves with it instead of being pulled away from it.
            List<Tag> sortedTags = new List<Tag>();
            foreach (var tag in Tags)
            {
                if(tag.EffectiveType == EffectiveType.CategoryAtTopLevel || tag.EffectiveType == EffectiveType.CategoryValue)
                {
                    // Contains enumerates Tags again for each candidate tag.
                    if (!this.Tags.Contains(tag.Parent))
                    {
                        sortedTags.Add(tag);
                    }
                }
                else
                {
                    sortedTags.Add(tag);
                }
            }

            var result = new List<ReparentResult>();

            foreach (var tag in sortedTags)
            {
                // Check if any codings already exist in the new parent.
                if (!ValidatePerformanceIntensiveRules && allQuotationParents != null)
                {
                    var conflictingQuotations = new List<(Quotation Quotation, Tag NewParent)>();

                    var outgoingQuotations = tag.GetOutgoingQuotations(TransactionManager.AmbientTransaction);
                    foreach (var outgoingQuotation in outgoingQuotations)
                    {
                        var newParent = allQuotationParents.GetValueOrDefault(outgoingQuotation);
                        if (newParent != null)
                        {
                            conflictingQuotations.Add((outgoingQuotation, newParent));
                        }

                        allQuotationParents[outgoingQuotation] = tag;
                    }

                    if (conflictingQuotations.Count > 0)
                    {
                        // A conflicting tag is reported as failed and left where it is; the
                        // remaining tags are still moved.
                        result.Add(new ReparentResult(tag, new MutiallyExclusiveCategoryValueError(NewParent, tag, conflictingQuotations)));
                        continue;
                    }
                }

                var newEffectiveType = tag.EffectiveType;
                // Any tag placed under a dependent-code parent becomes a top-level category; a
                // top-level category sent to the top level becomes an independent code. Other tags
                // keep their type.
                if (NewParent != null && NewParent.EffectiveType == EffectiveType.DependentCode)
                {
                    newEffectiveType = EffectiveType.CategoryAtTopLevel;
                }
                else if (NewParent == null && newEffectiveType == EffectiveType.CategoryAtTopLevel)
                {
                    newEffectiveType = EffectiveType.IndependentCode;
                }
                else if (NewParent != null && NewParent.EffectiveType == EffectiveType.DependentCode && newEffectiveType == EffectiveType.IndependentCode)
                {
                    newEffectiveType = EffectiveType.CategoryAtTopLevel;
                }

                switch (newEffectiveType)
                {
                    case EffectiveType.CategoryValue:
                        // Only reachable when NewParent is null and a category value's parent is
                        // not in the batch, since a non-null parent always forces
                        // CategoryAtTopLevel.
                        throw (new InvalidOperationException());                       

                    default:
                        // The naming step must come after the parent change, because
                        // EnsureUniqueName picks its scope and builds the full name from the tag's
                        // current parent.
                        tag.ChangeEffectiveTypeAndParent(newEffectiveType, NewParent);
                        EnsureUniqueName(tag);
                        tag.RecordCodingModification();
                        result.Add(new ReparentResult(tag, null));
                        break;
                }
            }

            // Raise collection changed for tags
            ((Internals.ProjectLibraryObjectRelationshipSet<Tag, Project>)CurrentProject.Tags).RaiseCollectionChanged(executeParameters.WorkUnit?.Transaction?.Transaction);
            // The collection-changed event is raised once after all tags are moved. It uses the
            // work unit's transaction, or null when there is no work unit or transaction.
            return result;
        }

        /// <summary>
        /// Makes the tag's local name unique within its naming scope, then rebuilds its full name
        /// from that local name and the parent. It is used both for the converted parent and for
        /// every moved tag.
        /// </summary>
        private void EnsureUniqueName(Tag tag)
        {
            // Ensure unique name for the tag even to a parent
            TagNamingRule rule;
            // Under a dependent-code or Result parent, uniqueness is checked among that parent's
            // children; otherwise it is checked within the tag's folder.
            if(tag.Parent != null && (tag.Parent.EffectiveType == EffectiveType.DependentCode || tag.Parent.EffectiveType == EffectiveType.Result))
            {
                rule = TagNamingRule.WithParentTagScopeForCodes(CurrentProject, tag.Parent, tag);
            }
            else
            {
                // Get tags in the folder scope mode because we don't have any conflicting parent code.
                rule = TagNamingRule.WithFolderScope(CurrentProject, tag.FolderId, tag);
            }

            // Ensure unique local name
            rule.Name = tag.LocalName;
            // The unique local name is stored first because GenerateFullName is built from it.
            tag.LocalName = rule.EnsureNameToBeUnique();

            // Recalculate the full anme with the new unique local name
            tag.Name = Tag.GenerateFullName(tag.LocalName, tag.Parent);
        }


        /// <summary>
        /// Pairs a tag with the error that stopped its move. The error is null for tags that were
        /// moved.
        /// </summary>
        public struct ReparentResult
        {
            internal ReparentResult(Tag tag, ValidationError error)
            {
                Tag = tag;
                Error = error;
            }

            public Tag Tag
            {
                get;
            }

            public ValidationError Error
            {
                get;
            }

            public bool WasSuccessful
            {
                get { return Error == null; }
            }
        }

    }
}

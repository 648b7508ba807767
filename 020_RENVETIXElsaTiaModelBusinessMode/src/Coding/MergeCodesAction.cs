/*
 * Merges one or more source tags into a target tag inside a transaction and then deletes the
 * sources. InternalCheckRules collects validation errors first, and InternalExecute does nothing
 * unless IsValid passes. Execution then either reparents the children of category sources or moves
 * their quotation codings. After that it copies the remaining links and the comments, removes the
 * sources from tag groups and network views, deletes them and records the change on the target.
 * All link-copying steps share the Helper created at the start of InternalExecute, and the
 * ForInterCoderReliability flag decides whether each coder's codings are kept apart.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    /// <summary>
    /// Runs as a project business action with a bool result: false when validation fails, true once
    /// every merge step has run.
    /// </summary>
    public class MergeCodesAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        /// <summary>
        /// Taken from the parameters when they set it; otherwise true only when the project flags
        /// include IcrProject. It is passed to every link rule and selects MergeQuotationsICR for
        /// codings.
        /// </summary>
        private readonly bool ForInterCoderReliability;
        /// <summary>
        /// Assigned only in InternalExecute, so the link and comment merge methods must not run
        /// before it.
        /// </summary>
        private ManageCodeHelper Helper;

        
        /// <summary>target code, i.e. code that sources are merged into</summary>
        public Tag MergeTarget { get; }

        /// <summary>code or codes that will be merged into target (and will be deleted afterwards)</summary>
        public IEnumerable<Tag> MergeSources { get; }


        /// <summary>
        /// The contracts cover the parameters, their SelectedTag and the sources collection;
        /// emptiness and tag types are checked later in InternalCheckRules.
        /// </summary>
        public MergeCodesAction(ProjectSession session, MergeParameters parameters, IEnumerable<Tag> sources) : base(session)
        {
            ShallMergeComments = true;
            Contract.RequiresNotNull(parameters, "Parameters".NlsNeutral());
            Contract.RequiresNotNull(parameters.SelectedTag, "Merge Target".NlsNeutral());
            Contract.RequiresNotNull(sources, "Sources".NlsNeutral());

            MergeTarget = parameters.SelectedTag;
            ShallMergeComments = parameters.MergeComments;
            // Example: parameters.ForInterCoderReliability is null and the project flags include
            // IcrProject, so the masked value equals the flag and the field becomes true.
            ForInterCoderReliability = parameters.ForInterCoderReliability ?? ((session.Project.ProjectFlags & Project.ProjectFlagsEnum.IcrProject) == Project.ProjectFlagsEnum.IcrProject);
            MergeSources = sources;
        }

        /// <summary>
        /// The initializer runs before the constructor body, so the value that counts is
        /// parameters.MergeComments; InternalExecute uses it to decide whether tag-level comments
        /// are merged.
        /// </summary>
        private bool ShallMergeComments = true;

        
        /// <summary>
        /// Requires a transaction, so every step, including the nested reparent and delete actions,
        /// runs on the same work unit.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement { get { return TransactionRequirementEnum.Requires; } }

        
        /// <summary>
        /// Errors are added to ValidationErrors rather than thrown, so a single check can report
        /// several problems at once.
        /// </summary>
        protected override void InternalCheckRules()
        {
            if ( (MergeSources == null) || (!MergeSources.Any()) )
                ValidationErrors.Add(new MergeSourceNotDefinedError());

            base.InternalCheckRules();

            if (MergeSources.Contains(MergeTarget))
                ValidationErrors.Add(new MergeSourcesMustNotIncludeTargetError());

            // A smart target adds one error, and each smart source adds another, so the same error
            // type can appear more than once.
            if (MergeTarget.IsSmart)
                ValidationErrors.Add(new CodesIncludeSmartCodesError());

            foreach (Tag tag in MergeSources)
            {
                if (tag.IsSmart)
                {
                    ValidationErrors.Add(new CodesIncludeSmartCodesError());
                }
            }
            
            // Only Category, CategoryValue and Code targets get type-specific checks; any other
            // effective type passes this stage unchanged.
            if (MergeTarget.EffectiveType == EffectiveType.Category)
                CheckCategoryTarget();
            else if (MergeTarget.EffectiveType == EffectiveType.CategoryValue)
                CheckCategoryValueTarget();
            else if (MergeTarget.EffectiveType == EffectiveType.Code)
                CheckIndependentTarget();

            // For every source, each saved smart code and each unsaved query-tool tag whose term
            // contains it adds one error. The sources are deleted at the end, so these terms would
            // still point at them.
            IEnumerable<Tag> queries;
            foreach (Tag tag in MergeSources)
            {
                queries = GetQueries(tag);
                if (queries.Any())
                {
                    foreach (Tag query in queries)
                        ValidationErrors.Add(new TagUsedInQueryError(tag, query));
                }
                queries = GetUnsavedQueries(tag);
                if (queries.Any())
                {
                    foreach (Tag query in queries)
                        ValidationErrors.Add(new TagUsedInQueryError(tag, UiStrings.MergeParameters_MergeCodesAction__Unsaved_query.UiString()));
                }
            }
        }

        /// <summary>
        /// Returns false without changing anything when validation recorded errors.
        /// </summary>
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            if (!IsValid())
            {
                return false;
            }
            
            Helper = new ManageCodeHelper(Session, executeParameters.WorkUnit);

            // When the target or any source is a category, the children are reparented and
            // MergeQuotatins is skipped, so quotation codings of the sources are not moved on this
            // path.
            if (IsMergingCatagories())
            {
                MergerCategories(executeParameters.WorkUnit);
            }
            else
            {
                MergeQuotatins(executeParameters.WorkUnit);
            }
            
            // Runs after the codings step, so IsAlreadyLinked here also sees the codings just
            // copied to the target.
            MergeLinks(executeParameters.WorkUnit);
            if (ShallMergeComments)
                MergeComments(executeParameters.WorkUnit);
            MergeGroups();
            UpdateNetworkViews();
            // Deletion comes last because every earlier step reads the links, groups and nodes of
            // the source tags.
            DeleteMergedTags(executeParameters.WorkUnit);
            MergeTarget.ChangeLog.RecordModification(Session.CurrentUser);
            return true;
        }

        /// <summary>
        /// Only outgoing links to quotations are handled here; all other outgoing links are left to
        /// MergeLinks.
        /// </summary>
        private void MergeQuotatins(WorkUnit wu)
        {
            foreach (Tag tag in MergeSources)
            {
                List<Link> codings;
                codings = tag.OutgoingLinks.Where(l => l.Target != null && l.TargetType == EntityType.Quotation).ToList();
                MergeQuotations(codings, wu);
            }
        }

        /// <summary>
        /// Moves the direct children of category sources under the target. Nothing happens when no
        /// source is a category, for example when only the target is one.
        /// </summary>
        private void MergerCategories(WorkUnit wu)
        {
            List<Tag> subCodes = CollectSubCodes();
            if (subCodes.Any())
            {
                ReparentTagsAction action = new ReparentTagsAction(Session, subCodes, MergeTarget);
                action.Execute(wu);
            }
        }

        /// <summary>
        /// Incoming links are copied only when the target is not already connected to their source
        /// in either direction. Outgoing links to anything other than a quotation go through
        /// MergeOutGoingLinks.
        /// </summary>
        private void MergeLinks(WorkUnit wu)
        {
            List<Link> links;
            foreach (Tag tag in MergeSources)
            {
                // incoming links
                foreach (Link link in tag.IncomingLinks)
                {
                    if (IsAlreadyLinked(link.Source) == false)
                        MergeIncommingLink(link, wu);
                }

                // outgoing links
                links = tag.OutgoingLinks.Where(l => l.Target != null && l.TargetType != EntityType.Quotation).ToList();
                MergeOutGoingLinks(links, wu);
            }
        }

        /// <summary>
        /// A category target rejects category-value sources, and it rejects code sources that still
        /// have quotations.
        /// </summary>
        private void CheckCategoryTarget()
        {
            // Category as target
            if (MergeSources.Any(s => s.EffectiveType == EffectiveType.CategoryValue))
                ValidationErrors.Add(new MergeCategoryError());

            if (MergeSources.Any(s => s.EffectiveType == EffectiveType.Code && s.OutgoingQuotations.Any()))
                ValidationErrors.Add(new CodeHasCodingsError(true));
        }

        /// <summary>
        /// A category-value target rejects category sources; code sources pass.
        /// </summary>
        private void CheckCategoryValueTarget()
        {
            // Category value as target
            if (MergeSources.Any(s => s.EffectiveType == EffectiveType.Category))
                ValidationErrors.Add(new MergeCategoryError());
        }

        /// <summary>
        /// A code target rejects category-value sources only when the target itself already has
        /// quotations.
        /// </summary>
        private void CheckIndependentTarget()
        {
            // independent code as target
            if (MergeSources.Any(s => s.EffectiveType == EffectiveType.CategoryValue) && MergeTarget.OutgoingQuotations.Any())
                ValidationErrors.Add(new CodeHasCodingsError(true));
        }

        /// <summary>
        /// Skips links whose source already links into the target, and links from the target
        /// itself, so neither a duplicate nor a self-link is created.
        /// </summary>
        private void MergeIncommingLink(Link link, WorkUnit wu)
        {
            if (link.Target != null && (!MergeTarget.IncomingLinks.Where(l => l.Source == link.Source).Any()))
            {
                if (link.Source != MergeTarget)
                {
                    LinkableItem src = LinkableItem.FromEntity(link.Source);
                    LinkableItem target = LinkableItem.FromEntity(MergeTarget);
                    LinkRule rule = LinkRule.GetLinkRule(src, target);
                    var param = new LinkRule.Parameters(Session, CurrentUser, ForInterCoderReliability, wu);

                    // The original owner is passed for both owner arguments, so the copy keeps the
                    // owner of the source link.
                    bool linkedInTargetProject = rule.LinkItemsIfLinkable(src, target, Session.Project, link.RelationType, link.Owner, link.Owner, param);

                    if (linkedInTargetProject)
                    {
                        // The new link is found by its source so that the source link's comments
                        // can be merged onto it.
                        Link targetLink = MergeTarget.IncomingLinks.FirstOrDefault(l => l.Source == link.Source);

                        if (targetLink != null)
                        {
                            Helper.MergeComments(link, targetLink, wu);
                        }
                    }
                }
            }
        }

        private void MergeQuotations(List<Link> codings, WorkUnit wu)
        {
            if (ForInterCoderReliability)
            {
                MergeQuotationsICR(codings, wu);
            }
            else
            {
                MergeOutGoingLinks(codings, wu);
            }
        }

        /// <summary>
        /// Example: source codings on quotation Q by coders A and B, with the target already
        /// holding one from A. Only B's coding is copied. The non-ICR path uses IsAlreadyLinked,
        /// where any existing target link to Q blocks the copy.
        /// </summary>
        private void MergeQuotationsICR(List<Link> codings, WorkUnit wu)
        {
            foreach (var link in codings)
            {
                if (link.Source != null)
                {
                    // One coding per quotation and owner: a coding already owned by the same coder is
                    // not copied again.
                    Link mergeTargetlink = MergeTarget.OutgoingLinks.FirstOrDefault(l => l.Target == link.Target && l.Owner == link.Owner);
                    if (mergeTargetlink == null)
                    {
                        Quotation targetQuotation = link.Target as Quotation;

                        // Targets that are not quotations fall back to the generic copy, which
                        // also merges link comments.
                        if (targetQuotation == null)
                        {
                            MergeOutGoingLink(link, wu);
                            continue;
                        }

                        // Link to quotation using CodeQuotationLinkRule. This will create a link associated with the CurrentUser.
                        // The link is saved with the owner. However, the ownership is restored here.
                        LinkableItem tagLinkableItem = LinkableItem.FromEntity(MergeTarget);
                        LinkableItem quotationLinkableItem = LinkableItem.FromEntity(targetQuotation);
                        CodeQuotationLinkRule rule = LinkRule.GetLinkRule(tagLinkableItem, quotationLinkableItem) as CodeQuotationLinkRule;

                        // Falls back to the generic copy when the rule for this pair is not a
                        // CodeQuotationLinkRule.
                        if (rule == null)
                        {
                            MergeOutGoingLink(link, wu);
                            continue;
                        }

                        // The original relation type and owner are handed to the rule. Unlike
                        // MergeOutGoingLink, no link comments are merged on this path.
                        rule.LinkTagToQuotation(MergeTarget, targetQuotation, Session, wu, ForInterCoderReliability, link.RelationType, link.Owner, link.Owner);
                    }
                }
            }
        }

        /// <summary>
        /// Skips targets that the merge target already reaches in either direction, or the merge
        /// target itself.
        /// </summary>
        private void MergeOutGoingLinks(List<Link> links, WorkUnit wu)
        {
            foreach (Link link in links)
            {
                if (IsAlreadyLinked(link.Target) == false)
                    MergeOutGoingLink(link, wu);
            }
        }

        /// <summary>
        /// Performs no duplicate check of its own; callers filter first, except the ICR fallbacks.
        /// </summary>
        private void MergeOutGoingLink(Link link, WorkUnit wu)
        {
            LinkableItem src = LinkableItem.FromEntity(MergeTarget);
            LinkableItem target = LinkableItem.FromEntity(link.Target);
            LinkRule rule = LinkRule.GetLinkRule(src, target);
            var param = new LinkRule.Parameters(Session, CurrentUser, ForInterCoderReliability, wu);

            bool linkedInTargetProject = rule.LinkItemsIfLinkable(src, target, Session.Project, link.RelationType, link.Owner, link.Owner, param);

            if (linkedInTargetProject)
            {
                // The copied link is found by its target alone, and the source link's comments are
                // merged into it.
                Link targetLink = MergeTarget.OutgoingLinks.FirstOrDefault(l => l.Target == link.Target);

                if (targetLink != null)
                {
                    Helper.MergeComments(link, targetLink, wu);
                }
            }

        }

        /// <summary>
        /// Merges tag-level comments of all sources into the target, as opposed to the per-link
        /// comments handled in the link methods.
        /// </summary>
        private void MergeComments(WorkUnit wu)
        {
            Helper.MergeComments(MergeTarget, MergeSources, wu);
        }

        /// <summary>
        /// Sources are only removed from their groups' explicit entries; the target is not added to
        /// those groups.
        /// </summary>
        private void MergeGroups()
        {
            foreach (var tag in MergeSources)
            {
                foreach (var tagGroup in tag.TagGroups)
                {
                    tagGroup.ExplicitEntries.Remove(tag);
                }
            }
        }

        /// <summary>
        /// Both saved and ad hoc network views are scanned, and every node showing a source tag is
        /// removed.
        /// </summary>
        private void UpdateNetworkViews()
        {
            foreach (var nv in Session.Project.NetworkViews.Union(Session.Project.AdHocNetworkViews))
            {
                foreach (Tag tag in MergeSources)
                {
                    nv.Nodes.RemoveWhere(n => n.Entity == tag);
                }
            }
        }

        /// <summary>
        /// Passes false to DeleteTagsAction and runs on the shared work unit, inside the same
        /// transaction.
        /// </summary>
        private void DeleteMergedTags(WorkUnit wu)
        {
            if ((MergeSources != null) && (MergeSources.Any()))
            {
                DeleteTagsAction delete = new DeleteTagsAction(Session, MergeSources, false);
                delete.Execute(wu);
            }
        }

        /// <summary>
        /// Scans every tag in the project for each source, so the cost grows with sources times
        /// tags.
        /// </summary>
        private IEnumerable<Tag> GetQueries(Tag tag)
        {
            List<Tag> result = new List<Tag>();

            // Smart codes...
            foreach (var sc in CurrentProject.Tags.Where(sc => sc.IsSmart))
            {
                if (sc.GetTerm().Contains(tag))
                    result.Add(sc);
            }
            return result;
        }

        /// <summary>
        /// Same search as GetQueries, over the query-tool tags the session has not saved.
        /// </summary>
        private IEnumerable<Tag> GetUnsavedQueries(Tag tag)
        {
            List<Tag> result = new List<Tag>();

            // Unsaved query tool smart codes...
            foreach (var sc in CreateQueryToolTagAction.GetQueryToolTags(Session))
            {
                if (sc.GetTerm().Contains(tag))
                    result.Add(sc);
            }
            return result;
        }

        /// <summary>
        /// Determines whether the specified merge is already linked.
        /// </summary>
        /// <param name="merge">The merge entity.</param>
        private bool IsAlreadyLinked(Entity merge)
        {
            // Treating the target itself as linked is what keeps self-links out of both merge
            // directions.
            if (merge == MergeTarget)
                return true;

            // Both link directions are checked whichever direction is being merged, so any
            // existing connection to the entity blocks the copy.
            if (MergeTarget.IncomingLinks.FirstOrDefault(l => l.Source == merge) != null)
                return true;

            return MergeTarget.OutgoingLinks.FirstOrDefault(l => l.Target == merge) != null;
        }

        /// <summary>
        /// True when the target is a category or at least one source is, even if the other sides
        /// are codes.
        /// </summary>
        private bool IsMergingCatagories()
        {
            if (MergeTarget.EffectiveType == EffectiveType.Category)
                return true;

            return MergeSources.Any(t => t.EffectiveType == EffectiveType.Category);
        }

        /// <summary>
        /// Only direct children of category sources are collected; deeper descendants move along
        /// with their parents.
        /// </summary>
        private List<Tag> CollectSubCodes()
        {
            List<Tag> subCodes = new List<Tag>();
            foreach (var source in MergeSources)
            {
                if (source.EffectiveType == EffectiveType.Category)
                {
                    subCodes.AddRange(source.Children);
                }
            }
            return subCodes;
        }
    }
}

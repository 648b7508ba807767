using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using System;
using System.Collections.Generic;
using System.Linq;
using static RENVETIX.ElsaTia.Common.Contract;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    /// <summary>
    /// One unit of work for <see cref="AiCodingApplyHelper.ApplyAsAi"/>: a location, its
    /// text content and every code name to apply to it.
    /// </summary>
    public sealed class AiCodingRequest
    {
        public AiCodingRequest(LocationContext context, ITextualContentIterator content, IReadOnlyList<string> codeNames)
        {
            RequiresNotNull(context, nameof(context));
            RequiresNotNull(codeNames, nameof(codeNames));
            Context = context;
            Content = content;
            CodeNames = codeNames;
        }

        public LocationContext Context { get; }

        /// <summary>
        /// The text content used when a quotation has to be created for the location.
        /// </summary>
        public ITextualContentIterator Content { get; }

        /// <summary>
        /// Every code to apply to the location, by name.
        /// </summary>
        public IReadOnlyList<string> CodeNames { get; }
    }

    /// <summary>
    /// The outcome of one <see cref="AiCodingApplyHelper.ApplyAsAi"/> pass.
    /// </summary>
    public sealed class AiCodingApplyResult
    {
        internal AiCodingApplyResult(
            WorkUnit.WorkOutcome outcome,
            List<LocationContext> contexts,
            Dictionary<Quotation, List<string>> quotationCodes,
            List<string> newCodeNames,
            List<Tag> allCodes)
        {
            Outcome = outcome;
            Contexts = contexts;
            QuotationCodes = quotationCodes;
            NewCodeNames = newCodeNames;
            AllCodes = allCodes;
        }

        /// <summary>
        /// Completed when every request was processed, Aborted when the pass was canceled.
        /// </summary>
        public WorkUnit.WorkOutcome Outcome { get; }

        /// <summary>
        /// One <see cref="LocationContext"/> per request that has a quotation.
        /// </summary>
        public List<LocationContext> Contexts { get; }

        /// <summary>
        /// The code names requested for each quotation, without repeats.
        /// </summary>
        public Dictionary<Quotation, List<string>> QuotationCodes { get; }

        /// <summary>
        /// The names of the codes newly created by this pass.
        /// </summary>
        public List<string> NewCodeNames { get; }

        /// <summary>
        /// Every tag applied by this pass, including the parent codes of applied subcodes.
        /// </summary>
        public List<Tag> AllCodes { get; }
    }

    /// <summary>
    /// Applies AI-suggested codes to a batch of locations as the AI system principal,
    /// creating quotations where needed and adding the applied codes to one tag group.
    /// </summary>
    public static class AiCodingApplyHelper
    {
        public static AiCodingApplyResult ApplyAsAi(ProjectSession session, WorkUnit workUnit, IReadOnlyList<AiCodingRequest> requests, string groupName, Func<bool> isCanceled = null, Action<int, int> reportProgress = null)
        {
            // A null callback means the pass can never be canceled.
            bool IsCanceled() => isCanceled is not null && isCanceled();
            RequiresNotNull(session, nameof(session));
            RequiresNotNull(workUnit, nameof(workUnit));
            RequiresNotNull(requests, nameof(requests));

            List<LocationContext> locationContexts = new List<LocationContext>();
            List<string> newCodeNames = new List<string>();
            List<Tag> allCodes = new List<Tag>();
            Dictionary<Quotation, List<string>> quotationCodes = new Dictionary<Quotation, List<string>>();
            AddTagsToTagGroupAction tagGroupCreationAction = null;

            // An early cancel returns empty results and never switches to the AI principal.
            if (IsCanceled())
                return Aborted(locationContexts, quotationCodes, newCodeNames, allCodes);

            using (session.ActingAs(SystemPrincipalKind.Ai))
            {
                int sizeOfRequest = requests.Count;
                int currentOfRequest = 0;
                foreach (AiCodingRequest request in requests)
                {
                    currentOfRequest++;
                    // Progress is reported before the cancel check, so the last count shown can be
                    // a request that was not processed.
                    reportProgress?.Invoke(currentOfRequest, sizeOfRequest);
                    if (IsCanceled())
                        return Aborted(locationContexts, quotationCodes, newCodeNames, allCodes);

                    LocationContext context = request.Context;
                    // Looks up an existing quotation before creating one, so repeated requests for
                    // the same location reuse it.
                    context.ResolveQuotation(false);
                    Quotation quotation = context.Quotation;
                    if (quotation is null)
                    {
                        CreateQuotationAction createAction = new CreateQuotationAction(
                            session,
                            ((Source)context.Document).DefaultLayer(),
                            context.Location,
                            request.Content);
                        if (createAction.IsValid(workUnit))
                            quotation = createAction.Execute(workUnit);
                        // Stores the new quotation, or null when creation failed, back on the
                        // context.
                        context.ResolveQuotation(quotation, createAction.IsTrimmedAtBoundaries);
                    }
                    if (quotation is null)
                        continue;

                    if (request.CodeNames.Count > 0)
                    {
                        CreateCodingParameters parameters = new CreateCodingParameters(
                            quotation,
                            TextIteratorPromise.NullIterator);

                        List<Tag> appliedTags = new List<Tag>();
                        List<string> collectedNewCodeNames = new List<string>();

                        foreach (string codeName in request.CodeNames)
                        {
                            CreateCodingAction createCodingAction = CreateCodingAction.CodingAction(
                                session,
                                parameters,
                                new List<string> { codeName }, true);
                            QuotationCodingResult unitResult = null;
                            if (createCodingAction.IsValid(workUnit))
                                unitResult = createCodingAction.Execute(workUnit);

                            // A coding that yields no tag falls back to an existing code of that
                            // name on the quotation.
                            if (unitResult is not null && unitResult.Codings.Any())
                                appliedTags.AddRange(unitResult.Codings.Select(coding => coding.Entity as Tag).ExceptNulls().ToList());
                            else
                            {
                                // Fall back to a code of the same name the quotation already carries.
                                Tag existingTag = quotation.IncomingCodes
                                    .FirstOrDefault(tag => tag.Name == codeName);
                                if (existingTag is not null)
                                    appliedTags.Add(existingTag);
                            }

                            // Names of newly created tags are recorded whether or not coding
                            // succeeded.
                            if (createCodingAction.NewTagsCreated is not null)
                                collectedNewCodeNames.AddRange(createCodingAction.NewTagsCreated.Select(tag => tag.Name));
                        }

                        if (tagGroupCreationAction is null)
                            tagGroupCreationAction = GetTagGroupCreationAction(session, groupName, workUnit);

                        // The parent codes of applied subcodes join the tag group as well.
                        List<Tag> parentTags = appliedTags
                            .Where(tag => tag.Parent is not null && tag.Parent.EffectiveType == EffectiveType.Code)
                            .Select(tag => tag.Parent)
                            .ToList();
                        if (parentTags.Any())
                            appliedTags.AddRange(parentTags);

                        if (tagGroupCreationAction is not null)
                        {
                            // Items is replaced per request, so each Execute adds only this
                            // request's tags.
                            tagGroupCreationAction.Items = appliedTags;
                            tagGroupCreationAction.Execute(workUnit);
                        }

                        newCodeNames.AddRange(collectedNewCodeNames);
                        // AllCodes can hold the same tag more than once across requests.
                        allCodes.AddRange(appliedTags);

                        // Several requests can resolve to the same quotation; their names are
                        // merged without repeats.
                        if (quotationCodes.TryGetValue(quotation, out List<string> existingCodes))
                        {
                            foreach (string codeName in request.CodeNames)
                                if (!existingCodes.Contains(codeName))
                                    existingCodes.Add(codeName);
                        }
                        else
                            quotationCodes[quotation] = new List<string>(request.CodeNames);
                    }
                    // Contexts whose request had no code names are still listed.
                    locationContexts.Add(context);
                }
            }

            // Completed is returned only after every request was processed.
            return new AiCodingApplyResult(WorkUnit.WorkOutcome.Completed, locationContexts, quotationCodes, newCodeNames, allCodes);
        }

        /// <summary>
        /// Results gathered up to the cancel are returned, while changes already executed in the
        /// work unit stay in it.
        /// </summary>
        private static AiCodingApplyResult Aborted(
            List<LocationContext> contexts,
            Dictionary<Quotation, List<string>> quotationCodes,
            List<string> newCodeNames,
            List<Tag> allCodes)
            => new AiCodingApplyResult(WorkUnit.WorkOutcome.Aborted, contexts, quotationCodes, newCodeNames, allCodes);

        /// <summary>
        /// Returns an action that adds tags to the tag group of the given name, creating that
        /// group when none exists yet, or <see langword="null"/> when no group is available.
        /// </summary>
        private static AddTagsToTagGroupAction GetTagGroupCreationAction(
            ProjectSession session,
            string groupName,
            WorkUnit workUnit)
        {
            TagGroup tagGroup = CreateNormalTagGroupAction.GetNewOrExistingUniqueTagGroup(groupName, workUnit, session, true);
            if (tagGroup is null)
                return null;

            return new AddTagsToTagGroupAction(session, tagGroup);
        }
    }
}

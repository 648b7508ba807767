using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using static RENVETIX.ElsaTia.Common.Contract;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    /// <summary>
    /// Codes the quotations at the given locations with the given tags. Locations that have no
    /// quotation yet get one created when the action executes.
    /// </summary>
    public class ApplyCodesAction : CreateCodingAction
    {
        /// <summary>
        /// Creates an action that codes the first quotation at each of the given locations with
        /// the project's last used tags.
        /// </summary>
        /// <param name="session">The project session.</param>
        /// <param name="contextList">The locations to code.</param>
        public static ApplyCodesAction QuickCodingAction(ProjectSession session, IReadOnlyList<LocationContext> contextList)
        {
            RequiresNotNull(session, nameof(session));
            RequiresNotNull(contextList, nameof(contextList));

            // Snapshot of the last used tags, so later use by the session does not change what
            // this action applies.
            IReadOnlyList<Tag> lastUsedTags = new ReadOnlyCollection<Tag>(session.LastUsedTags.ToList());
            return new ApplyCodesAction(
                session,
                contextList,
                lastUsedTags,
                QuotationCodingToolMode.FirstQuotation);
        }

        /// <summary>
        /// The locations being coded.
        /// </summary>
        public IReadOnlyList<LocationContext> ContextList { get; }

        /// <summary>
        /// The tool mode only affects locations that already have a quotation.
        /// </summary>
        private QuotationCodingToolMode CurrentToolMode { get; set; } = QuotationCodingToolMode.FirstQuotation;

        public ApplyCodesAction(ProjectSession session, IReadOnlyList<LocationContext> contextList, IReadOnlyList<string> tagNames, bool useHierarchicalCodeNames, QuotationCodingToolMode toolMode)
            : base(session, tagNames, useHierarchicalCodeNames)
        {
            ContextList = contextList;
            CurrentToolMode = toolMode;
        }

        public ApplyCodesAction(ProjectSession session, IReadOnlyList<LocationContext> contextList, IReadOnlyList<Tag> tags, QuotationCodingToolMode toolMode = QuotationCodingToolMode.FirstQuotation)
            : base(session, tags)
        {
            ContextList = contextList;
            CurrentToolMode = toolMode;
        }

        protected override void InternalCheckRules()
        {
            // An empty or null list is reported before the base checks, which are then skipped.
            if (ContextList is null || !ContextList.Any())
            {
                ValidationErrors.Add(new InvalidSetupValidationError());
                return;
            }
            base.InternalCheckRules();
        }

        /// <summary>
        /// Builds the items to code: a quotation-promise item for every location without a
        /// quotation, otherwise the quotation and/or its co-occurring quotation, depending on
        /// the tool mode.
        /// </summary>
        protected override IEnumerable<LinkableItem> GetQuotationItems()
        {
            List<LinkableItem> result = new List<LinkableItem>();
            foreach (LocationContext context in ContextList)
            {
                // Locations without a quotation become promises and get one only when the action
                // executes.
                context.ResolveQuotation(false);

                if (context.IsUnresolved)
                    result.Add(new QuotationPromiseLinkableItem(context));
                else
                {
                    Quotation quotation = context.Quotation;
                    Quotation cooccurringQuotation = context.CooccurringContext?.Quotation;
                    switch (CurrentToolMode)
                    {
                        case QuotationCodingToolMode.FirstQuotation:
                            result.Add(LinkableItem.FromEntity(quotation));
                            break;
                        case QuotationCodingToolMode.SecondQuotation:
                            // Without a co-occurring quotation this mode adds nothing for the
                            // location.
                            if (cooccurringQuotation is not null)
                                result.Add(LinkableItem.FromEntity(cooccurringQuotation));
                            break;
                        case QuotationCodingToolMode.BothQuotations:
                            result.Add(LinkableItem.FromEntity(quotation));
                            if (cooccurringQuotation is not null)
                                result.Add(LinkableItem.FromEntity(cooccurringQuotation));
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Creates the quotations for the quotation-promise items. Reports <c>true</c> for a
        /// created quotation, <c>null</c> when it could not be created and <c>false</c> for
        /// items that needed none.
        /// </summary>
        protected override IReadOnlyList<bool?> CreateQuotations(WorkUnit workUnit)
        {
            // One entry per target item, in the same order as TargetItems.
            bool?[] created = new bool?[TargetItems.Count];
            for (int index = 0; index < TargetItems.Count; index++)
            {
                if (TargetItems[index] is not QuotationPromiseLinkableItem promiseItem)
                {
                    created[index] = false;
                    continue;
                }

                Location location = promiseItem.LocationContext.Location.ToLibraryLocation();
                ITextualContentIterator contentIterator = GetContentIterator(promiseItem.LocationContext, Session);
                CreateQuotationAction createAction = new CreateQuotationAction(
                    Session,
                    promiseItem.LocationContext.Source.ActiveLayer(),
                    location,
                    contentIterator);
                // Checked without the work unit, unlike the creation in the AI helpers.
                if (createAction.IsValid())
                {
                    Quotation createdQuotation = createAction.Execute(workUnit);
                    // Resolving the context lets the promise item return the new quotation as its
                    // entity.
                    promiseItem.LocationContext.ResolveQuotation(createdQuotation, createAction.IsTrimmedAtBoundaries);
                    created[index] = true;
                }
                else
                    created[index] = null;
            }
            return created;
        }

        /// <summary>
        /// Gets the text content of the context's source, limited to the context's location.
        /// </summary>
        private ITextualContentIterator GetContentIterator(LocationContext context, ProjectSession session)
        {
            TextualContentIteratorService.Parameters parameters = new TextualContentIteratorService.Parameters
            {
                LimitingLocation = context.Location,
                Medium = context.Source.Medium
            };
            var serviceResult = TextualContentIteratorService.Execute(session, parameters);
            return serviceResult.Result;
        }

        /// <summary>
        /// Stands for the quotation that will be created at a location which has none yet.
        /// </summary>
        private class QuotationPromiseLinkableItem : LinkableItem
        {
            public readonly LocationContext LocationContext;

            public QuotationPromiseLinkableItem(LocationContext context)
                : base(new TypeBasedLinkKindKey(typeof(Quotation)), null)
            {
                LocationContext = context;
            }

            /// <summary>
            /// Shows the resolved quotation's name once it exists, otherwise a placeholder.
            /// </summary>
            public override string DisplayName => LocationContext.Quotation?.FullDisplayName ?? UiStrings.Global__New_Quotation.UiString();

            public override Entity GetExistingEntity() => LocationContext.Quotation;
            public override Entity GetOrCreateEntity() => LocationContext.Quotation;
            public override System.Type GetEntityType() => typeof(Quotation);
            public override EffectiveType? TagEffectiveType => null;
        }
    }
}

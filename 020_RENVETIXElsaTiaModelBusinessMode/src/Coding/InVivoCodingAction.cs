/*
 * Codes quotations with a tag named from the quotation's own text. Each quotation provider in turn
 * validates a quotation for the work unit and supplies text for the tag name, falling back to the
 * source's name when that text yields no conforming name. The tag is fetched or created, and then
 * linked to the quotation unless a link already exists. Before execution, validation gathers every
 * provider's own results and fails the setup unless at least one provider's quotation contains
 * text. A single naming rule instance is shared and re-pointed for each provider, so tags are
 * resolved strictly in provider order.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Properties;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;

using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public sealed class InVivoCodingAction : CodingAction
    {
        /// <summary>
        /// Reused for every provider: GetQuotationAndTag replaces its name source each time, and
        /// its maximum length comes from the in-vivo code name length setting.
        /// </summary>
        private readonly TagNamingRule Rule;
        private readonly CodingHelper Helper;
        private readonly IQuotationProvider[] QuotationProviders;
        private readonly Source Source;

        public InVivoCodingAction(ProjectSession session, Source source, IQuotationProvider[] quotationProviders) : base(session)
        {
            // The array must be non-null, non-empty and free of null entries; the single-provider
            // constructor wraps its argument in a one-element array, so a null provider fails the
            // last of these checks.
            quotationProviders.RequiresNotNull(nameof(quotationProviders));
            quotationProviders.RequiresNotEmpty(nameof(quotationProviders));
            quotationProviders.CollectionMayNotContainNulls(nameof(quotationProviders));
            Rule = TagNamingRule.WithGlobalCodeScope(CurrentProject);
            Helper = new CodingHelper(session);
            QuotationProviders = quotationProviders;
            Source = source;
            Rule.MaxLength = Properties.Settings.Default.InVivoCodeNameLength;
        }

        public InVivoCodingAction(ProjectSession session, Source source, IQuotationProvider quotationProvider) : this(session, source, new[] { quotationProvider }) { }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            // A provider returning null from Validate contributes no results instead of breaking
            // the SelectMany.
            AddValidationResults(QuotationProviders.SelectMany(provider => provider.Validate() ?? Array.Empty<ValidationResult>()));
            if (!AtLeastOneQuotationContainsText())
            {
                ValidationErrors.Add(new InvalidSetupValidationError());
            }
        }

        private bool AtLeastOneQuotationContainsText()
        {
            return QuotationProviders.Any(quotationProvider => quotationProvider.QuotationContainsText()); 
        }

        protected override QuotationCodingResult InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var codings = new List<Coding>();
            var lastAssignedTags = new List<Tag>();
            foreach (var quotationProvider in QuotationProviders)
            {
                var (quotation, tag) = GetQuotationAndTag(quotationProvider, executeParameters.WorkUnit);
                // Providers whose quotation fails validation are skipped, and their tags are not
                // added to the last-used list.
                if (quotation is null)
                {
                    continue;
                }

                // An existing link is not duplicated, but the tag still counts as last assigned
                // below.
                if (!Helper.LinkExists(tag, quotation))
                {
                    var link = Helper.CreateLink(tag, quotation, Author, Owner);
                    if (link is not null)
                    {
                        codings.Add(new Coding(quotation, tag, link));
                    }
                }

                lastAssignedTags.Add(tag);
            }

            // With no new links (for example, two providers whose quotations were already tagged),
            // the frequency change is not recorded and the last-used tags stay as they were, even
            // though tags were resolved.
            if (codings.Count == 0)
            {
                return new QuotationCodingResult(Array.Empty<Coding>());
            }

            Session.Project.RecordFrequencyModification();
            Session.LastAssignedCodes.LastUsedTags = lastAssignedTags;
            return new QuotationCodingResult(codings.ToArray());
        }

        private (Quotation Quotation, Tag Tag) GetQuotationAndTag(IQuotationProvider quotationProvider, WorkUnit workUnit)
        {
            var quotation = quotationProvider.ValidateQuotation(workUnit);
            if (quotation is null)
            {
                return (null, null);
            }
            Rule.SetNameSource(quotationProvider.TextIteratorForTagName(workUnit));
            // When the provider's text produces an empty conforming name, the source's name is
            // used instead.
            if (string.IsNullOrEmpty(Rule.ConformingName))
            {
                Rule.Name = Source.Name;
            }

            var helper = new TagHelper(Session, Rule);
            var tag = helper.GetOrCreateTag(Author, Owner);
            return (quotation, tag);
        }
    }
}

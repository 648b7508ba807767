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
using System.Collections.Generic;
using System.Linq;
using static RENVETIX.ElsaTia.Common.Contract;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    /// <summary>
    /// Applies AI-suggested codes to one recognized location. The quotation is created on the
    /// source's default layer when the context has none yet; every applied code is then collected
    /// into one tag group per suggested phrase.
    /// </summary>
    public static class AiAnalysisCodingApplyHelper
    {
        /// <param name="session">The open project session.</param>
        /// <param name="workUnit">The work unit the changes are made in.</param>
        /// <param name="context">The location to code.</param>
        /// <param name="content">The text content used when a quotation has to be created.</param>
        /// <param name="codes">The <c>(codeName, phrase)</c> pairs to apply; the phrase names the
        /// tag group the applied code is added to.</param>
        /// <param name="actingPrincipal">The system principal to act as, or <see langword="null"/>
        /// to act as the current user.</param>
        public static void Apply(ProjectSession session, WorkUnit workUnit, LocationContext context, ITextualContentIterator content, IReadOnlyList<(string CodeName, string Phrase)> codes, SystemPrincipalKind? actingPrincipal)
        {
            RequiresNotNull(session, nameof(session));
            RequiresNotNull(workUnit, nameof(workUnit));
            RequiresNotNull(context, nameof(context));
            RequiresNotNull(codes, nameof(codes));
            if (codes.Count == 0)
                return;

            // A null passed to using is allowed and disposes nothing, so without a principal the
            // work runs as the current user.
            using (actingPrincipal.HasValue ? session.ActingAs(actingPrincipal.Value) : null)
            {
                Quotation quotation = context.Quotation;
                if (quotation is null)
                {
                    Layer workingLayer = context.Source?.DefaultLayer();
                    // Without a default layer no quotation can be created, so nothing is coded.
                    if (workingLayer is null)
                        return;

                    CreateQuotationAction createAction = new CreateQuotationAction(session, workingLayer, context.Location, content);
                    if (createAction.IsValid(workUnit))
                        quotation = createAction.Execute(workUnit);
                    // The context is updated even when creation failed, and then receives a null
                    // quotation.
                    context.ResolveQuotation(quotation, createAction.IsTrimmedAtBoundaries);
                }
                // Also covers a creation that was not valid or returned nothing.
                if (quotation is null)
                    return;

                CreateCodingParameters parameters = new CreateCodingParameters(quotation, TextIteratorPromise.NullIterator);

                // Phrase → distinct tags applied for it.
                Dictionary<string, List<Tag>> phraseTags = new Dictionary<string, List<Tag>>();
                foreach ((string codeName, string phrase) in codes)
                {
                    // One action per code name, so a name that fails validation does not block the
                    // others.
                    CreateCodingAction createCodingAction = CreateCodingAction.CodingAction(session, parameters, new List<string> { codeName }, true);
                    QuotationCodingResult result = null;
                    if (createCodingAction.IsValid(workUnit))
                        result = createCodingAction.Execute(workUnit);

                    // Codes with an empty phrase are still applied but join no tag group.
                    if (!string.IsNullOrEmpty(phrase))
                    {
                        // Fall back to a code of the same name the quotation already carries.
                        Tag appliedTag = result?.Codings?.Select(coding => coding.Entity as Tag).ExceptNulls().FirstOrDefault()
                            ?? quotation.IncomingCodes.FirstOrDefault(tag => tag.Name == codeName);
                        if (appliedTag is not null)
                        {
                            if (!phraseTags.TryGetValue(phrase, out List<Tag> tags))
                            {
                                tags = new List<Tag>();
                                phraseTags[phrase] = tags;
                            }
                            // Two pairs with the same code and phrase add the tag to the group
                            // once.
                            if (!tags.Contains(appliedTag))
                                tags.Add(appliedTag);
                        }
                    }
                }

                foreach (KeyValuePair<string, List<Tag>> unitEntry in phraseTags)
                {
                    // Groups are created after all codings, one per distinct phrase; a phrase with
                    // no group available is skipped.
                    TagGroup tagGroup = CreateNormalTagGroupAction.GetNewOrExistingUniqueTagGroup(unitEntry.Key, workUnit, session, false);
                    if (tagGroup is null)
                        continue;
                    AddTagsToTagGroupAction addTagsToTagGroupAction = new AddTagsToTagGroupAction(session, tagGroup);
                    addTagsToTagGroupAction.Items = unitEntry.Value.ToArray();
                    addTagsToTagGroupAction.Execute(workUnit);
                }
            }
        }
    }
}

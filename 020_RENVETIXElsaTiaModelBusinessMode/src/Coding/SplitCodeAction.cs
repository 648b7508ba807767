/*
 * Splits one code across quotations inside a transaction. Each chosen quotation gets codings to
 * the tags named for it, and the original code is removed from every quotation whose name list
 * lacks the original's local name. InternalExecute first resolves the names to tags through
 * TagHelper and records which tags it had to create in NewTags. That set decides which tags
 * receive copied links, colour, group membership and a rewritten change log, while comments go to
 * every mapped tag other than the original when CopyComments is set. Codings keep the original
 * author and owner, comments follow through ManageCodeHelper, and free codes are created last.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public class SplitCodeAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        /// <summary>
        /// Supplies the tag being split, the quotation-to-name mapping and the copy options; it is
        /// set once in the constructor.
        /// </summary>
        protected SplitTagConfiguration Configuration;

        /// <summary>
        /// Created at the start of InternalExecute for that call's work unit, so it is null until
        /// execution begins and every copy method that uses it depends on that order.
        /// </summary>
        protected ManageCodeHelper Helper;

        protected List<Quotation> CopiedQuotations = new List<Quotation>();

        /// <summary>
        /// Holds the tags that GetOrCreateTag had to create in this execution. Tags it returned
        /// that already existed are left out, so they get no copied links, colour, groups or
        /// change-log rewrite.
        /// </summary>
        protected HashSet<Tag> NewTags = new HashSet<Tag>();

        public SplitCodeAction(ProjectSession session, SplitTagConfiguration configuration) : base(session)
        {
            Configuration = configuration;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override void InternalCheckRules()
        {
            // Quotations is only checked for being non-empty here; execution itself walks
            // QuotationTagMapping. Both checks add the same error, so a fully empty configuration
            // yields it twice.
            if (Configuration.Quotations == null || Configuration.Quotations.Count == 0)
            {
                ValidationErrors.Add(new TagHasNoCodingError());
            }

            if (Configuration.QuotationTagMapping == null || Configuration.QuotationTagMapping.Count == 0)
            {
                ValidationErrors.Add(new TagHasNoCodingError());
            }
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Must be built before any copy step below, since each of them copies comments through
            // this helper.
            Helper = new ManageCodeHelper(Session, executeParameters.WorkUnit);
            var originalTag = Configuration.Tag;

            // Resolving every name first fills NewTags, which each later step reads to tell new
            // tags from reused ones.
            var quotationTagMapping = GetQuotationTagMapping();

            foreach (var pair in quotationTagMapping)
            {
                // A null inter-coder flag is treated as false, so only one coding per target tag
                // is copied.
                CopyCodings(pair.Key, originalTag, pair.Value, Configuration.ForInterCoderAgreement ?? false);
            }

            // Removes duplicates across quotations, so a tag named for two quotations is set up
            // only once.
            var newTags = GetNewTags(quotationTagMapping);
            foreach (var tag in newTags)
            {
                // If a listed name resolves to the original tag, it is skipped so links, comments
                // and groups are not copied onto itself.
                if (tag != originalTag)
                {
                    // only when a new tag is created from scratch
                    if (NewTags.Contains(tag))
                    {
                        // copy links
                        if (Configuration.CopyLinks)
                        {
                            AddIncomingLinks(tag, executeParameters.WorkUnit);
                            AddOutGoingLinks(tag, executeParameters.WorkUnit);
                        }

                        // copy color definition
                        CopyColorDefinition(tag);

                        // assign tag to groups
                        AssignToGroups(tag, executeParameters.WorkUnit);
                    }
                    // copy comment
                    if (Configuration.CopyComments)
                    {
                        // Unlike links, colour and groups, comments also go to existing tags that
                        // were reused by name.
                        if (originalTag.HasComments)
                        {
                            Helper.CopyComment(originalTag, tag);
                        }
                    }
                    // Runs only for newly created mapped tags, so an existing tag reused by
                    // name keeps its change log.
                    if (NewTags.Contains(tag))
                    {
                        CleanUpChangeLog(tag);
                    }
                }
            }

            // unlink original tag from quotations whose code names
            // do not contain the original tag
            var unlinkQuotations = new List<Quotation>();

            // Compares LocalName with the raw names. Splitting A into [A, B] for a quotation keeps
            // A on it, while [B, C] removes A from it.
            foreach (var pair in Configuration.QuotationTagMapping)
            {
                if (!pair.Value.Contains(originalTag.LocalName))
                {
                    unlinkQuotations.Add(pair.Key);
                }
            }

            // Runs only after the copies, because CopyCodings reads relation type, author and
            // owner from the original links that are deleted here.
            UnlinkCodings(unlinkQuotations, originalTag, executeParameters.WorkUnit);


            // create free codes
            CreateFreeTags(Configuration.Operation == SplitOperation.SplitCodeCategoryValue
                ? Configuration.Tag.Parent
                : GetParentForIndependent(Configuration.Tag));

            // Codings were added and removed, so tag frequencies are marked as modified.
            Session.Project.RecordTagFrequencyModification();

            return true;
        }

        /// <summary>
        /// Adds to each target tag a coding that mirrors the original's coding on this quotation.
        /// In inter-coder mode there is one per owner of an original link; otherwise at most one,
        /// taken from the first original link found.
        /// </summary>
        private void CopyCodings(Quotation quotation, Tag originalTag, List<Tag> tags, bool icr)
        {
            foreach (var tag in tags)
            {
                if (icr)
                {
                    // The original links are gathered into a separate list, so the loop below does
                    // not enumerate IncomingLinks while new links are created on the quotation.
                    var originalLinks = new List<Link>();

                    originalLinks.AddRange(quotation.IncomingLinks.Where(l => l.Source == originalTag));

                    foreach (var originlaLink in originalLinks)
                    {
                        // Matching is per owner, so an original coded by two owners gives the
                        // target tag two links, one for each owner that lacks one.
                        var link =
                        quotation.IncomingLinks.FirstOrDefault(
                            l => l.Source == tag && l.Owner == originlaLink.Owner);

                        // if link does not exist, create it
                        if (link == null)
                        {
                            var newLink = Link.CreateCodeQuotationLink(Session.Project, tag, quotation,
                                                             originlaLink.RelationType,
                                                              originlaLink.Author,
                                                              originlaLink.Owner);
                            Helper.CopyComment(originlaLink, newLink);
                        }
                    }
                }
                else
                {
                    // only add when link does not exist
                    var originalLink =
                        quotation.IncomingLinks.FirstOrDefault(l => l.Source == originalTag);
                    var link =
                        quotation.IncomingLinks.FirstOrDefault(l => l.Source == tag);

                    // Nothing is created if the quotation lacks the original coding or already has
                    // any coding by the target tag, whatever its owner.
                    if (originalLink != null && link == null)
                    {
                        // create new link with original author
                        var newLink = Link.CreateCodeQuotationLink(Session.Project, tag, quotation,
                                                          originalLink.RelationType,
                                                           originalLink.Author,
                                                           originalLink.Owner);
                        Helper.CopyComment(originalLink, newLink);
                    }
                }
            }
        }

        /// <summary>
        /// Recreates the original tag's incoming links on the new tag through the link rules, which
        /// may refuse a pair. A comment is copied only if a link was made and can be found again by
        /// its source.
        /// </summary>
        private void AddIncomingLinks(Tag tag, WorkUnit workUnit)
        {
            // copy incoming links that have a source and a target
            var incomingLinks = Configuration.Tag.IncomingLinks.Where(l => l.Source != null && l.Target != null).ToList();

            foreach (var link in incomingLinks)
            {
                // check if link already exists, if so, do not add again
                if (!AlreadyLinked(tag, link))
                {
                    var s = LinkableItem.FromEntity(link.Source);
                    // The source keeps its entity, and the target becomes the new tag.
                    var t = LinkableItem.FromEntity(tag);

                    var rule = LinkRule.GetLinkRule(s, t);

                    var parameters = new LinkRule.Parameters(Session, CurrentUser, Configuration.ForInterCoderAgreement ?? false, workUnit);

                    if (rule.LinkItemsIfLinkable(s, t, Session.Project, link.RelationType, link.Author, link.Owner, parameters))
                    {
                        // LinkItemsIfLinkable only returns a bool, so the new link is looked up by
                        // source to copy the comment.
                        var newLink = tag.IncomingLinks.FirstOrDefault(l => l.Source == link.Source);

                        if (newLink != null)
                        {
                            Helper.CopyComment(link, newLink);
                        }
                    }
                }
            }
        }

        private void AddOutGoingLinks(Tag tag, WorkUnit workUnit)
        {
            // create outgoing links
            var outgoingLinks = Configuration.Tag.OutgoingLinks.Where(l => l.Source != null && l.Target != null);
            // Links to quotations are the codings themselves, with the tag as source; CopyCodings
            // assigns those per quotation, so copying them here would code the new tag on every
            // quotation of the original.
            outgoingLinks = outgoingLinks.Where(l => l.TargetType != EntityType.Quotation).ToList();

            foreach (var link in outgoingLinks)
            {
                if (!AlreadyLinked(tag, link))
                {
                    var s = LinkableItem.FromEntity(tag);
                    var t = LinkableItem.FromEntity(link.Target);

                    var rule = LinkRule.GetLinkRule(s, t);
                    var parameters = new LinkRule.Parameters(Session, CurrentUser, Configuration.ForInterCoderAgreement ?? false, workUnit);

                    if (rule.LinkItemsIfLinkable(s, t, Session.Project, link.RelationType, link.Author, link.Owner, parameters))
                    {
                        // The created link is found again by target, because the rule call only
                        // reports success.
                        var newLink = tag.OutgoingLinks.FirstOrDefault(l => l.Target == link.Target);

                        if (newLink != null)
                        {
                            Helper.CopyComment(link, newLink);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the new tag to each non-smart tag group of the original. Each add runs as its own
        /// AddTagsToTagGroupAction in the same work unit and is skipped when the group already
        /// lists the tag explicitly.
        /// </summary>
        protected void AssignToGroups(Tag tag, WorkUnit wu)
        {
            // add tag to the non-smart groups of the original tag
            var usedTagGroups = Configuration.Tag.Groups().OfType<TagGroup>().ToList();

            foreach (var tagGroup in usedTagGroups.Where(g => !g.IsSmart).ToList())
            {
                // only if tag is not already in group
                if (!tagGroup.ExplicitEntries.Contains(tag))
                {
                    new AddTagsToTagGroupAction(Session, tagGroup) { Items = new[] { tag } }.Execute(wu);
                }
            }
        }

        protected void CopyColorDefinition(Tag tag)
        {
            var originalTag = Configuration.Tag;

            // The NewTags check repeats the caller's guard, so a reused existing tag never has its
            // colour replaced.
            if (originalTag.ColorDefinition != null && NewTags.Contains(tag))
            {
                var originalColorDefinition = originalTag.ColorDefinition;

                // create copy of original tag color definition
                var cd = new ColorDefinition(originalColorDefinition.Name, originalColorDefinition.ForgroundColorValue, originalColorDefinition.BackgroundColorValue, CurrentUser, CurrentUser);

                Session.Project.AddColorDefinition(cd);

                tag.ColorDefinition = cd;
            }
        }

        /// <summary>
        /// Collects every link from the original tag on the given quotations, one per owner in
        /// inter-coder mode. All of them are deleted in a single DeleteLinksAction, and an empty
        /// list runs no action.
        /// </summary>
        protected void UnlinkCodings(List<Quotation> quotations, Tag originalTag, WorkUnit wu)
        {
            var deletedLinks = new List<Link>();

            foreach (var quotation in quotations)
            {
                var originLinks = quotation.IncomingLinks.Where(l => l.Source == originalTag).ToList();
                deletedLinks.AddRange(originLinks);
            }

            if (deletedLinks.Any())
            {
                new DeleteLinksAction(Session, deletedLinks).Execute(wu);
            }
        }

        // flush change logs of original and new tags, so all changes
        // are stored as a change log of creation
        protected void CleanUpChangeLog(Tag tag)
        {
            // get author and timestamp of original
            var original = tag.ChangeLog.CreationEntry;

            // flush changelog
            tag.ChangeLog.FlushChangeLog();

            // add original data to new changelog, because everything
            // was flushed
            if (original == null)
            {
                // A tag without a creation entry is recorded as created by the session's current
                // user.
                tag.RecordCreation(Session.CurrentUser);
            }
            else
            {
                // Restores the original creator and timestamp, so after the flush only the
                // creation entry remains.
                tag.RecordCreation(original.Author, original.Timestamp);
            }
        }

        /// <summary>
        /// Turns each quotation's names into tags, keeping their order. Category-value splits place
        /// tags under the original's parent, and other splits under the parent from
        /// GetParentForIndependent.
        /// </summary>
        private Dictionary<Quotation, List<Tag>> GetQuotationTagMapping()
        {
            var mapping = new Dictionary<Quotation, List<Tag>>();
            // Reset here, so a tag created by an earlier execution of this action is not treated
            // as new.
            NewTags = new HashSet<Tag>();

            foreach (var pair in Configuration.QuotationTagMapping)
            {
                var tags = new List<Tag>();

                foreach (var name in pair.Value)
                {
                    TagHelper tagHelper = null;
                    if (Configuration.Operation == SplitOperation.SplitCodeCategoryValue)
                    {
                        tagHelper =
                        new TagHelper(Session, name, Configuration.Tag.Parent,
                                      CoreModel.TagType.Default, TagTypes.Codes,
                                      EffectiveType.Category, EffectiveTypes.CategoryValues);
                    }
                    else
                    {
                        tagHelper =
                        new TagHelper(Session, name, GetParentForIndependent(Configuration.Tag),
                                      CoreModel.TagType.Default, TagTypes.Codes,
                                      EffectiveType.Independent, EffectiveTypes.Independents);
                    }

                    bool createdTag;

                    // createdTag reports whether this call made the tag. Only those tags enter
                    // NewTags, and the HashSet holds each tag once even if many quotations name
                    // it.
                    var tag = tagHelper.GetOrCreateTag(Author, Owner, out createdTag);

                    if (createdTag)
                    {
                        NewTags.Add(tag);
                    }

                    tags.Add(tag);
                }

                mapping[pair.Key] = tags;
            }

            return mapping;
        }

        // get parent of code but only if parent is no category
        private static Tag GetParentForIndependent(Tag code)
        {
            var tag = code?.Parent;
            // A null result from CheckEffectiveTypeAndParent is taken as the parent being allowed
            // for an independent code; any other result, or a missing parent, returns null.
            return tag == null ? null : Tag.CheckEffectiveTypeAndParent(EffectiveType.Independent, tag) == null ? tag : null;
        }

        /// <summary>
        /// Creates codes that have no codings, under the given parent and with the same type rules
        /// as the mapped tags. The returned tags are not added to NewTags, so they receive no
        /// links, colour, groups or comments.
        /// </summary>
        private void CreateFreeTags(Tag parentTag)
        {
            foreach (var name in Configuration.FreeCodeNames)
            {
                TagHelper tagHelper = null;
                if (Configuration.Operation == SplitOperation.SplitCodeCategoryValue)
                {
                    tagHelper =
                        new TagHelper(Session, name, parentTag,
                                      CoreModel.TagType.Default, TagTypes.Codes,
                                      EffectiveType.Category, EffectiveTypes.CategoryValues);
                }
                else
                {
                    tagHelper =
                        new TagHelper(Session, name, parentTag,
                                      CoreModel.TagType.Default, TagTypes.Codes,
                                      EffectiveType.Independent, EffectiveTypes.Independents);
                }

                tagHelper.GetOrCreateTag(Author, Owner);
            }
        }

        /// <summary>
        /// Flattens the mapping into distinct tags in first-seen order. Despite the name, this
        /// includes reused existing tags and possibly the original.
        /// </summary>
        protected List<Tag> GetNewTags(Dictionary<Quotation, List<Tag>> mappings)
        {
            var tags = new List<Tag>();

            foreach (var pair in mappings)
            {
                foreach (var tag in pair.Value)
                {
                    if (!tags.Contains(tag))
                    {
                        tags.Add(tag);
                    }
                }
            }

            return tags;
        }

        /// <summary>
        /// Picks the link's target when the new tag is its source, otherwise its source. It then
        /// reports true if the new tag already has an incoming or outgoing link with that entity,
        /// whatever the relation type.
        /// </summary>
        private bool AlreadyLinked(Tag tag, Link link)
        {
            Entity entity = null;

            if (link.Source == tag)
            {
                entity = link.Target;
            }
            else
            {
                entity = link.Source;
            }

            if (tag.IncomingLinks.FirstOrDefault(l => l.Source == entity) != null)
            {
                return true;
            }

            if (tag.OutgoingLinks.FirstOrDefault(l => l.Target == entity) != null)
            {
                return true;
            }

            return false;
        }
    }
}

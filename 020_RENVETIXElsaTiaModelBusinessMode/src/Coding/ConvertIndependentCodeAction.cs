/*
 * Turns a code into a category and hands its codings to child tags, as the configuration's
 * quotation-to-names mapping directs. The order of steps matters. Coding properties are cached and
 * the codings are unlinked first. Then the tag's code and memo links are cached and deleted, and
 * the tag switches to Category. Named child tags are then fetched or created under it, and the
 * cached author, owner and relation type are used to recode their quotations. Only tags created in
 * this run get the cached links, colour definition and groups. Comments are copied to every tag in
 * the result loop, and free-named children are added at the end. LinkProperties is the snapshot
 * that lets the data survive the deletions.
 */
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public class ConvertIndependentCodeToCodeCatagoryAction : SplitCodeAction
    {
        /// <summary>
        /// Entities at the far end of the original tag's code and memo links, gathered before those
        /// links are deleted. Because this is a list, an entity reached by more than one link kind
        /// appears more than once.
        /// </summary>
        List<Entity> Incomming = new List<Entity>();
        List<Entity> Outgoing = new List<Entity>();
        /// <summary>
        /// Maps each quotation to the properties of the original tag's coding of it, so codings can
        /// be rebuilt after the original ones are unlinked.
        /// </summary>
        Dictionary<Entity, LinkProperties> CodingProperties = new Dictionary<Entity, LinkProperties>();
        Dictionary<Entity, LinkProperties> IncommingLinkProperties = new Dictionary<Entity, LinkProperties>();
        Dictionary<Entity, LinkProperties> OutgoingLinkProperties = new Dictionary<Entity, LinkProperties>();

        public ConvertIndependentCodeToCodeCatagoryAction(ProjectSession session, SplitTagConfiguration configuration)
            : base(session, configuration)
        {
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Built again on every execution so that it uses this run's work unit.
            Helper = new ManageCodeHelper(Session, executeParameters.WorkUnit);

            var originalTag = Configuration.Tag;

            //Cache Codings of OriginalTag 
            CacheCodingProperties(originalTag);

            // ToList snapshots the quotations before UnlinkCodings removes the links they were
            // found through.
            var linkedQuotations = originalTag.LinkedQuotations.ToList();

            // CacheCodingProperties has to run first. From here on, the author, owner and relation
            // type of the codings come only from CodingProperties.
            UnlinkCodings(linkedQuotations, originalTag, executeParameters.WorkUnit);

            //Cache Links of OriginalTag
            CacheLinks(originalTag);

            //Unlink Links
            UnlinkTag(originalTag, executeParameters.WorkUnit);

            // The type changes only after codings and links are gone, so nothing is left attached
            // to the tag under its old type.
            originalTag.ChangeEffectiveType(EffectiveType.Category);

            // This call also resets NewTags, so the loop below only sees tags created in this run.
            var assignments = GetQuotationTagMapping(originalTag);

            foreach (var item in assignments)
            {
                CopyCodings(item.Key, item.Value);
            }

            // Links, colour and groups go only to tags that were newly created. A tag that already
            // existed and was reused keeps its own.
            foreach (var tag in GetNewTags(assignments))
            {

                if (NewTags.Contains(tag))
                {
                    // Create new Member Links
                    if (Configuration.CopyLinks)
                    {
                        AddIncomingLinks(tag, executeParameters.WorkUnit);
                        AddOutGoingLinks(tag, executeParameters.WorkUnit);
                    }

                    // Create new ColorDefinition
                    CopyColorDefinition(tag);

                    AssignToGroups(tag, executeParameters.WorkUnit);
                }

                //Copy comment of OriginalTag to ResultTags
                if (Configuration.CopyComments && originalTag.HasComments)
                {
                    Helper.CopyComment(originalTag, tag);
                }

                CleanUpChangeLog(tag);
            }

            CreateFreeTags(originalTag);

            // Recorded once for the whole project. The codings above are made with
            // Link.CreateCodeQuotationLink directly, so there is no per-tag
            // RecordCodingModification.
            Session.Project.RecordTagFrequencyModification();
            return true;
        }

        private void CacheCodingProperties(Tag originalTag)
        {
            // Links without a target are skipped. When two links point to the same quotation, the
            // later one overwrites the earlier entry.
            foreach (Link link in originalTag.GetOutgoingQuotationLinks(TransactionManager.AmbientTransaction))
            {
                if (link.Target != null)
                {
                    CodingProperties[link.Target] = new LinkProperties(link);
                }
            }
        }
 
        private void CacheLinks(Tag originalTag)
        {
            // An entity with both a code link and a memo link is added twice. Its dictionary entry
            // keeps the memo link's properties, because the memo loop runs second.
            foreach (Link link in originalTag.GetIncomingCodeLinks(TransactionManager.AmbientTransaction))
            {
                if (link.Source != null)
                {
                    Incomming.Add(link.Source);
                    IncommingLinkProperties[link.Source] = new LinkProperties(link);
                }
            }
            foreach (Link link in originalTag.GetIncomingMemoLinks(TransactionManager.AmbientTransaction))
            {
                if (link.Source != null)
                {
                    Incomming.Add(link.Source);
                    IncommingLinkProperties[link.Source] = new LinkProperties(link);
                }
            }
            foreach (Link link in originalTag.GetOutgoingCodeLinks(TransactionManager.AmbientTransaction))
            {
                if (link.Target != null)
                {
                    Outgoing.Add(link.Target);
                    OutgoingLinkProperties[link.Target] = new LinkProperties(link);
                }
            }
            foreach (Link link in originalTag.GetOutgoingMemoLinks(TransactionManager.AmbientTransaction))
            {
                if (link.Target != null)
                {
                    Outgoing.Add(link.Target);
                    OutgoingLinkProperties[link.Target] = new LinkProperties(link);
                }
            }
        }

        private void UnlinkTag(Tag originalTag, WorkUnit wu)
        {
            // Collects the same four link sets that CacheLinks read, so everything cached is
            // deleted here. When the tag has no links, no delete action is run.
            List<Link> links = new List<Link>();
            links.AddRange(originalTag.GetIncomingCodeLinks(TransactionManager.AmbientTransaction));
            links.AddRange(originalTag.GetIncomingMemoLinks(TransactionManager.AmbientTransaction));
            links.AddRange(originalTag.GetOutgoingCodeLinks(TransactionManager.AmbientTransaction));
            links.AddRange(originalTag.GetOutgoingMemoLinks(TransactionManager.AmbientTransaction));

            if (links.Any())
            {
                var action = new DeleteLinksAction(Session, links);
                action.Execute(wu);
            }
        }

        private Dictionary<Quotation, List<Tag>> GetQuotationTagMapping(Tag originalTag)
        {
            var assignments = new Dictionary<Quotation, List<Tag>>();

            NewTags = new HashSet<Tag>();

            foreach (var item in Configuration.QuotationTagMapping)
            {
                var tags = new List<Tag>();

                foreach (var tagName in item.Value)
                {
                    // Each name is resolved as a child of the original tag, with effective type
                    // CategoryValues.
                    var helper = new TagHelper(Session, tagName, originalTag, TagType.Default, TagTypes.Codes, EffectiveType.CategoryValues, EffectiveTypes.CategoryValues, true, true);

                    // An existing tag with that name is reused and mapped, but it is left out of
                    // NewTags.
                    Tag tag = helper.GetOrCreateTag(Author, Owner, out var isNewTag);

                    if (isNewTag)
                        NewTags.Add(tag);

                    tags.Add(tag);
                }

                assignments[item.Key] = tags;
            }
            return assignments;
        }

        private void CopyCodings(Quotation quotation, List<Tag> tags)
        {
            foreach (Tag tag in tags)
            {
                // A quotation the original tag never coded is skipped. Example: the mapping is
                // q1→[A, B] and q2→[A], and only q1 was coded, so links A–q1 and B–q1 are created
                // and q2 gets none.
                if (CodingProperties.ContainsKey(quotation))
                {
                    LinkProperties properties = CodingProperties[quotation];
                    Link.CreateCodeQuotationLink(Session.Project, tag, quotation, properties.RelationType, properties.Author, properties.Owner);
                }
            }
        }

        private void CreateFreeTags(Tag parentTag)
        {
            foreach (var tagName in Configuration.FreeCodeNames)
            {
                var helper = new TagHelper(Session, tagName, parentTag, TagType.Default, TagTypes.Codes, EffectiveType.CategoryValues, EffectiveTypes.CategoryValues, true, true);

                 // The result is discarded. These children are created, or found, without any
                 // codings.
                 helper.GetOrCreateTag(Author, Owner);
            }
        }

        private void AddIncomingLinks(Tag newTag, WorkUnit workUnit)
        {
            foreach (var entity in Incomming)
            {
                if (IncommingLinkProperties.ContainsKey(entity))
                {
                    // The new tag becomes the target, so the link keeps the direction the original
                    // incoming link had.
                    LinkableItem target = LinkableItem.FromEntity(newTag);
                    LinkableItem source = LinkableItem.FromEntity(entity);
                    LinkProperties properties = IncommingLinkProperties[entity];

                    Links.LinkRules.LinkRule linkRule = Links.LinkRules.LinkRule.GetLinkRule(source, target);
                    Links.LinkRules.LinkRule.Parameters parameters = new Links.LinkRules.LinkRule.Parameters(Session, CurrentUser, false, workUnit);
                    // CopyLinkComment looks the link up afterwards and does nothing when no link
                    // joins the two entities.
                    linkRule.LinkItemsIfLinkable(source, target, Session.Project, properties.RelationType, properties.Author, properties.Owner, parameters);
                    CopyLinkComment(source, target, properties.Comment);
                }
            }
        }

        private void AddOutGoingLinks(Tag newTag, WorkUnit workUnit)
        {
            foreach (var entity in Outgoing)
            {
                if (OutgoingLinkProperties.ContainsKey(entity))
                {
                    // The roles are reversed here: the new tag is the source, matching the
                    // original outgoing direction.
                    LinkableItem target = LinkableItem.FromEntity(entity);
                    LinkableItem source = LinkableItem.FromEntity(newTag);
                    LinkProperties properties = OutgoingLinkProperties[entity];

                    Links.LinkRules.LinkRule linkRule = Links.LinkRules.LinkRule.GetLinkRule(source, target);
                    Links.LinkRules.LinkRule.Parameters parameters = new Links.LinkRules.LinkRule.Parameters(Session, CurrentUser, false, workUnit);
                    linkRule.LinkItemsIfLinkable(source, target, Session.Project, properties.RelationType, properties.Author, properties.Owner, parameters);
                    CopyLinkComment(source, target, properties.Comment);
                }
            }
        }

        public void CopyLinkComment(LinkableItem sourceItem, LinkableItem targetItem, Comment comment)
        {
            Entity sourceEntity = sourceItem.GetExistingEntity();
            Entity targetEntity = targetItem.GetExistingEntity();
        
            // If either item has no existing entity, no comment is copied.
            if (sourceEntity == null || targetEntity == null)
            {
                return;
            }

            // When the source has several outgoing links to the same target, the comment goes only
            // onto the first one.
            Link link = sourceEntity.OutgoingLinks.FirstOrDefault(l => l.Target == targetEntity);

            if (link != null)
            {
                Helper.CopyComment(link, comment);
            }
        }
    }

    /// <summary>
    /// Holds the author, owner, relation type and comment read from a link at construction, so they
    /// stay available after that link is deleted. Comment is set only in the constructor.
    /// </summary>
    internal class LinkProperties
    {
        internal User Author { get; set; }
        internal User Owner { get; set; }
        internal RelationType RelationType { get; set; }
        internal Comment Comment { get;  }
    
        public LinkProperties(Link link)
        {
            Author = link.Author;
            Owner = link.Owner;
            RelationType = link.RelationType;
            Comment = link.Comment;
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    /// <summary>
    /// Collapses duplicate codings of the same quotation by one code into a single link, for every
    /// code in the project.
    /// </summary>
    public class MergeCodingsAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        private List<Link> Duplicates;

        public MergeCodingsAction(ProjectSession session) : base(session)
        {
        }

        protected override TransactionRequirementEnum TransactionRequirement { get { return TransactionRequirementEnum.Requires; } } 

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            Duplicates = new List<Link>();

            foreach (var tag in Session.Project.Tags)
            {
                MergeCodings(tag, executeParameters.WorkUnit);
            }
            
            return true;
        }

        private void MergeCodings(Tag tag, WorkUnit wu)
        {
            // key: quotation, Value: links from tag to quotation and link.target is quotation
            Dictionary<Quotation,List<Link>> quotations = new Dictionary<Quotation, List<Link>>();
            foreach (var link in tag.OutgoingLinks)
            {
                // Links with no target are still examined when their type is Quotation; the cast
                // below filters out anything that is not a quotation.
                if ((link.Target == null) && (link.TargetType != EntityType.Quotation))
                {
                    continue;
                }

                Quotation quotation = link.Target as Quotation;
                if (quotation != null)
                {
                    var list = new List<Link>();
                    
                    if (quotations.ContainsKey(quotation))
                        list = quotations[quotation];
                    else
                        quotations[quotation] = list;

                    list.Add(link);
                }
            }

            // any quotation coded with more than one link? In case yes merge otherwise skip the quotation
            foreach (var kvp in quotations)
            {
                // A quotation coded only once by this code needs no merge.
                if (1 < kvp.Value.Count)
                {
                    MergeCodings(tag, kvp.Key, kvp.Value, wu);
                }
            }

            // Deletion runs once per code, after all of that code's quotations have been examined.
            DeleteDuplicateLinks(wu);
        }

        private void MergeCodings(Tag tag, Quotation quotation, List<Link> links, WorkUnit wu)
        {
            // A link owned by the current user is kept when present; all other links to that
            // quotation are deleted.
            Link link = links.FirstOrDefault(l => l.Owner == CurrentUser);
            // Without such a link, a new one owned by the current user is created and every
            // existing link is marked for deletion.
            if (link == null)
            {
                // CurrentUser does not possess a link from tag to quotation
                if (links.FirstOrDefault() != null)
                {
                    LinkableItem src = LinkableItem.FromEntity(tag);
                    LinkableItem target = LinkableItem.FromEntity(quotation);
                    CodeQuotationLinkRule rule = LinkRule.GetLinkRule(src, target) as CodeQuotationLinkRule;

                    // Link to quotation using CodeQuotationLinkRule. This will create a link associated with the CurrentUser.
                    // The link is saved with the owner. However, the ownership is restored in the rule.

                    if (rule != null)
                    {
                        rule.LinkTagToQuotation(tag, quotation, Session, wu, true, Session.Project.CodeQuotationRelationType, CurrentUser, CurrentUser);
                    }
                }

                // Now all links to be merged are collected in Duplicates
                Duplicates.AddRange(links);
            }
            else
            {
                // links may contain other than link
                // all but link will be added to be merged
                List<Link> linkList = new List<Link>();
                linkList.Add(link);

                Duplicates.AddRange(links.Except(linkList));
            }
        }

        private void DeleteDuplicateLinks(WorkUnit wu)
        {
            if (Duplicates.Count > 0)
            {
                var deleteAction = new DeleteLinksAction(Session, Duplicates);
                deleteAction.Execute(wu);
                // The list is reset so links already deleted are not passed to the next code's
                // deletion.
                Duplicates = new List<Link>();
            }
        }
    }
}

/*
 * Answers coding questions for a single project session. It reads the project, the current user
 * and the inter-coder reliability flag once, at construction. LinkedTags gathers the tags that
 * code a quotation through incoming Tag-sourced links. While the flag is set, only links created
 * by the current user count. LinkedTagsToAll intersects those sets over several quotations.
 * AvailableTags takes the non-query tags, removes the ones already linked to every given
 * quotation, and sorts the rest with TagComparer. CreateLink adds a code-quotation link and
 * records a coding change on the tag.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
	public class CodingHelper
	{
		public CodingHelper(ProjectSession session)
		{
            Project = session.Project;
            CurrentUser = session.CurrentUser;
            // The flag is read only here, so a flag change after construction does not reach this
            // instance.
            ForeInterCoderReliability = session.Project.ProjectFlags.HasFlag(Project.ProjectFlagsEnum.ForeInterCoderReliability);
	    }

        private readonly Project Project;
        private readonly bool ForeInterCoderReliability;
        private readonly User CurrentUser;
		
		public Link CreateLink(Tag tag, Quotation quotation, User author, User owner)
		{
			var link = Link.CreateCodeQuotationLink(Project, tag, quotation, Project.CodeQuotationRelationType, author, owner);
            // Recorded after the link exists, so the tag is marked as changed only once a coding
            // was actually created.
            tag.RecordCodingModification();
			return link;
		}

		/// <summary>
		/// Goes through LinkedTags, so when the reliability flag is set a link made by another user
		/// does not count as existing. Tags are matched by Id, not by reference.
		/// </summary>
		public bool LinkExists(Tag tag, Quotation quotation)
		{
			foreach (Tag linkedTag in LinkedTags(quotation))
			{
				if (linkedTag.Id == tag.Id)
					return true;
			}
			return false;
		}

        /// <summary>
        /// Exclude Query-Codes from collection
        /// </summary>
        public List<Tag> AllTags()
        {
            // Every tag for which HasQuery is true is left out here.
            return Project.Tags.Where(t => !t.HasQuery()).ToList();
        }

        /// <summary>
        /// Exclude Query-Codes from collection
        /// </summary>
        public List<Tag> FilteredTags()
        {
            return Project.FilteredTags.Where(t => !t.HasQuery()).ToList();
        }

        /// <summary>
        /// Get only Query-Codes from collection
        /// </summary>
        public List<Tag> SuperTags()
        {
            return Project.Tags.Where(t => t.HasQuery()).ToList();
        }

        public HashSet<Tag> LinkedTags(Quotation quotation)
        {
            var linkedTags = new HashSet<Tag>();

            // A null quotation gives an empty set, which AvailableTags then treats as nothing
            // being linked yet.
            if (quotation == null) return linkedTags;

            foreach (var link in quotation.IncomingLinks)
            {
                if (link.SourceType != EntityType.Tag) continue;

                var linkTag = link.Source as Tag;
                if (ForeInterCoderReliability)
                {
                    // With the flag set, a link counts only when its Creator compares equal to the
                    // session's current user.
                    if (link.Creator == CurrentUser)
                    {
                        linkedTags.Add(linkTag);
                    }
                }
                else
                {
                    linkedTags.Add(linkTag);
                }
            }
            return linkedTags;
        }

        public HashSet<Tag> LinkedTagsToAll(IEnumerable<Quotation> quotations)
        {
            // Null means no quotation has been seen yet. It is kept apart from an empty
            // intersection. The first set is taken as it is and then narrowed in place. Example:
            // quotation A has {x, y} and B has {y, z}, so the result is {y}. No quotations at all
            // gives a new empty set.
            HashSet<Tag> linkedTagsToAll = null;

            foreach (var quotation in quotations)
            {
                HashSet<Tag> linkedTags = LinkedTags(quotation);
                if (linkedTagsToAll == null)
                {
                    linkedTagsToAll = linkedTags;
                }
                else
                {
                    linkedTagsToAll.IntersectWith(linkedTags);
                }
            }

            return linkedTagsToAll ?? new HashSet<Tag>();
        }

        #region AvailableTags
        public List<Tag> AvailableTags(Quotation quotation)
        {
            // A null quotation yields every non-query tag, because LinkedTags returns an empty set
            // for null.
            return AvailableTags(new List<Quotation>() { quotation });
        }

        public List<Tag> AvailableTags(IEnumerable<Quotation> quotations)
        {
            List<Tag> allTags = AllTags();
            HashSet<Tag> linkedTags = LinkedTagsToAll(quotations);
            List<Tag> queryTags = SuperTags();

            // A tag is removed only if it is linked to all the given quotations. Example: A has
            // {x}, B has {x, y}, so only x is removed, and y stays available for A.
            List<Tag> availableTags = allTags.Except(linkedTags).Except(queryTags).ToList();
            availableTags.Sort(new TagComparer());
            return availableTags;
        }

        #endregion AvailableTags
    }
}

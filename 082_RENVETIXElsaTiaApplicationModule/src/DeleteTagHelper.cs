/*
 * Prepares the deletion of tags by finding the quotations that would be left orphaned, then asks
 * the user whether to delete them. Call DetermineOrphanedQuotations before AskUser, because
 * AskUser reads OrphanedQuotations. DetermineOrphanedQuotations first expands the requested tags
 * into the codes actually being deleted. It then walks each code's outgoing links to quotations. A
 * quotation counts as orphaned only if every link and hyperlink it has, in either direction,
 * points to one of those codes, and no network view of the session's project contains it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	public class DeleteTagHelper
	{
		private IEnumerable<Tag> Tags;
		public IEnumerable<Quotation> OrphanedQuotations { get; private set; }
		/// <summary>
		/// Holds the requested codes plus the direct children of requested categories, but not the
		/// categories themselves. Every quotation link is checked against this list.
		/// </summary>
		private List<Tag> AllResolvedTagsForDeletion;
		private IBasicUiService UiService;
		private RENVETIX.ElsaTia.UI.ProjectUiSession Session;

		public DeleteTagHelper(IEnumerable<Tag> tags, ProjectUiSession session, IBasicUiService service)
		{
			this.Tags = tags;
			this.UiService = service;
			this.Session = session;
		}

		public void DetermineOrphanedQuotations()
		{
			var orphanQuotations = new List<Quotation>();
			// This must run before the loop, because GetOrphanQuotationsForCode reads
			// AllResolvedTagsForDeletion through UsedByOtherEntity.
			GetAllTagsAffectedTagsforDeletion();

			if (Tags.Count() > 0)
			{
				foreach (var tag in Tags)
				{
					// A category contributes the quotations of its direct child codes. A plain
					// code or category value contributes its own quotations. Other effective
					// types, such as variables, contribute none.
					if (tag.EffectiveType == EffectiveType.Category)
					{
						orphanQuotations.AddRange(GetOrphanQuotationsForCategory(tag));
					}
					else if ((tag.EffectiveType == EffectiveType.None) || (tag.EffectiveType == EffectiveType.CategoryValue))
					{
						orphanQuotations.AddRange(GetOrphanQuotationsForCode(tag));
					}
				}
			}

			OrphanedQuotations = orphanQuotations;
		}

		private List<Quotation> GetOrphanQuotationsForCode(Tag tag)
		{
			var orphanedQuotations = new List<Quotation>();
			foreach (var outgoingLink in tag.OutgoingLinks)
			{
				// Target and TargetType are checked before the as-cast, so only real quotation
				// targets reach UsedByOtherEntity.
				if ((outgoingLink.Target != null) && (outgoingLink.TargetType == EntityType.Quotation) 
					&& (!UsedByOtherEntity(outgoingLink.Target as Quotation, AllResolvedTagsForDeletion)))
				{
					orphanedQuotations.Add(outgoingLink.Target as Quotation);
				}
			}

			return orphanedQuotations;
		}

		private List<Quotation> GetOrphanQuotationsForCategory(Tag category)
		{
			var orphanedQuotations = new List<Quotation>();
			foreach (var code in category.Children)
			{
				orphanedQuotations.AddRange(GetOrphanQuotationsForCode(code));
			}

			return orphanedQuotations;
		}


		/// <summary>
		/// Returns true as soon as any link or hyperlink of the quotation, in either direction,
		/// ends at something that is not a Tag or at a tag outside the given list. It also returns
		/// true if any network view of the project has a node whose entity Id matches the
		/// quotation. Example: a quotation coded by codes A and B, where only A is deleted, returns
		/// true at B and is not orphaned.
		/// </summary>
		private bool UsedByOtherEntity(Quotation quotation, IEnumerable<Tag> tags)
		{
			foreach (var incomingLink in quotation.IncomingLinks)
			{
				var incTag = incomingLink.Source as Tag;
				if (incTag == null)
					return true;
				if (!tags.Contains(incTag))
					return true;
			}

			foreach (var incomingLink in quotation.OutgoingLinks)
			{
				var outTag = incomingLink.Target as Tag;
				if (outTag == null)
					return true;
				if (!tags.Contains(outTag))
					return true;
			}

			foreach (var action in quotation.IncomingHyperlinks)
			{
				var incTag = action.Source as Tag;
				if (incTag == null)
					return true;
				if (!tags.Contains(incTag))
					return true;
			}

			foreach (var action in quotation.OutgoingHyperlinks)
			{
				var outTag = action.Target as Tag;
				if (outTag == null)
					return true;
				if (!tags.Contains(outTag))
					return true;
			}

			foreach (var networkView in  Session.Project.NetworkViews)
			{
				if (networkView.Nodes.Any(n => n.Entity.Id == quotation.Id))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Picks one of three messages: for one tag, for two tags, or for three or more. The format
		/// arguments are the first tag's name and then the orphan count. The third message has an
		/// extra argument, placed between them, for the number of other tags.
		/// </summary>
		public bool AskUser()
		{
			UiString question = UiString.Empty;
			if (Tags.Count() == 1)
			{
				question = UiStringExtensions.UiString(UiStrings.DeleteTagHelper__You_are_about_to_delete_the_code_〳QuotOpen〵〳0〵〳QuotClose〵〳Period〵〳Newline〵This_will);
				question = UiStringExtensions.UiString(String.Format((string)question,
					Tags.First().Name, 
					OrphanedQuotations.Count()));
			}
			else if (Tags.Count() == 2)
			{
				question = UiStringExtensions.UiString(UiStrings.DeleteTagHelper__You_are_about_to_delete_the_code_〳QuotOpen〵〳0〵〳QuotClose〵_and);
				question = UiStringExtensions.UiString(String.Format((string)question,
					Tags.First().Name,
					OrphanedQuotations.Count()));
			}
			else
			{
				question = UiStringExtensions.UiString(UiStrings.DeleteTagHelper__You_are_about_to_delete_the_code_〳QuotOpen〵〳0〵〳QuotClose〵_and_〳1〵);
				question = UiStringExtensions.UiString(String.Format((string)question,
					Tags.First().Name,
					Tags.Count() - 1,
					OrphanedQuotations.Count()));
			}
			// The result is true only when the user answers Yes.
			return UiService.Ask(question,
				UiStringExtensions.UiString(UiStrings.Global__Delete_Orphaned_Quotations),
				MessageButtons.YesNo) == MessageResult.Yes;
		}

		/// <summary>
		/// Expands a category only one level, to its direct Children.
		/// </summary>
		private void GetAllTagsAffectedTagsforDeletion()
		{
			AllResolvedTagsForDeletion = new List<Tag>();
			foreach (var tag in Tags)
			{
				if ((tag.EffectiveType == EffectiveType.None) || (tag.EffectiveType == EffectiveType.CategoryValue))
					AllResolvedTagsForDeletion.Add(tag);
				else if (tag.EffectiveType == EffectiveType.Category)
					AllResolvedTagsForDeletion.AddRange(tag.Children);
			}
		}
	}
}

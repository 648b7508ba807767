/*
 * Business action that links each pending link-source quotation to one target quotation with a
 * given relation type. The constructor reads the sources once through GetLinkSources from the
 * session's LinkSourceManager and keeps only quotations of the session's project. SetLinkSources
 * stores sources there for a later action. The rule check, IsValidForUI and execution apply one
 * test: a source gives a new link only if it isn't the target and has no outgoing quotation link
 * to it yet. Execution marks both ends as coding-modified and flags the project's statistics for
 * refresh.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using System.Linq;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Links {

	public class CreateHyperlinkAction : ProjectBusinessAction<bool, NoExecuteParameters>
	{
		private IEnumerable<Quotation> LinkSources;

		private Quotation TargetQuotation;

		private RelationType LinkType;

		public CreateHyperlinkAction(ProjectSession projectSession, RelationType type, Quotation quotation) : this(projectSession, quotation)
		{
			Contract.RequiresNotNull(type, nameof(type));
			LinkType = type;
		}

		public CreateHyperlinkAction(ProjectSession projectSession, Quotation quotation) : base(projectSession)
		{
			Contract.RequiresNotNull(projectSession, nameof(projectSession));
			Contract.RequiresNotNull(quotation, nameof(quotation));

			// ToArray takes a snapshot, so the rule checks and the execute loop see the same
			// sources even if the manager's list changes afterwards.
			LinkSources = GetLinkSources(projectSession).EmptyIfNull().Where(IsValidQuotation).ToArray();

			TargetQuotation = quotation;
		}

		/// <summary>
		/// A null quotation, or one from another project, is dropped. If the session has no
		/// project, every quotation is dropped.
		/// </summary>
		private bool IsValidQuotation(Quotation quotation)
		{
			var quotationProject = quotation?.Project;
			var sessionProject = Session?.Project;
			return sessionProject != null && sessionProject == quotationProject;
		}

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

		public static void SetLinkSources(ProjectSession projectSession, IEnumerable<Quotation> linkSources)
		{
			LinkSourceManager.GetLinkSourceManager(projectSession)?.SetLinkSources(linkSources);
		}

		public static IEnumerable<Quotation> GetLinkSources(ProjectSession projectSession)
		{
			// Returns an empty array when there is no manager or it returns null, so callers never
			// receive null.
			return LinkSourceManager.GetLinkSourceManager(projectSession)?.GetLinkSources()?? new Quotation[0];
		}

		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();

			if (LinkType == null) {
				ValidationErrors.Add(new NoHyperLinkRelationValidationError());
			}

			if (TargetQuotation == null) {
				ValidationErrors.Add(new NoHyperLinkTargetValidationError());
			}

			if(!LinkSources.Any()) {
				ValidationErrors.Add(new NoHyperLinkSourceValidationError());
			}

			// Example: sources {A, T} with target T, where A already links to T. T is skipped as
			// the target and A is already linked, so this error is added.
			if(!AtLeastOneNewLink()) {
				ValidationErrors.Add(new AllQuotationsLinkedValidationError());
			}
		}

		private bool AtLeastOneNewLink()
		{
			var newLink = false;

			foreach(var quotation in LinkSources) {
				if (quotation != TargetQuotation && !LinkExists(quotation, TargetQuotation)) {
					newLink = true;
					break;
				}
			}

			return newLink;
		}

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			var result = false;

			foreach(var quotation in LinkSources) {
				// This repeats the AtLeastOneNewLink test, so execution creates exactly the links
				// the rule check counted.
				if (quotation != TargetQuotation && !LinkExists(quotation, TargetQuotation)) {
					Link.CreateQuotationQuotationLink(CurrentProject, quotation, TargetQuotation, LinkType, Author, Owner);
					quotation.RecordCodingModification();
					TargetQuotation.RecordCodingModification();
					result = true;
				}
			}

			// The project-wide density and frequency records are flagged once after the loop, even
			// when no link was created.
			CurrentProject.RecordQuotationDensityModification();
			CurrentProject.RecordMemoFrequencyModification();
			CurrentProject.RecordTagFrequencyModification();

			return result;
		}

		/// <summary>
		/// Only outgoing links whose source type is Quotation count, and targets are compared by Id
		/// rather than by reference.
		/// </summary>
		public bool LinkExists(Quotation source, Quotation target)
		{
			foreach (var link in source.OutgoingLinks)
			{
				if(link.SourceType == EntityType.Quotation)
				{
					if (link.Target is Quotation existing && existing.Id == target.Id)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Checks the same conditions as InternalCheckRules except the relation-type test, so it
		/// can return true before any relation type is set.
		/// </summary>
		public bool IsValidForUI()
		{
			return TargetQuotation != null && LinkSources.Any() && AtLeastOneNewLink();
		}
	}
}

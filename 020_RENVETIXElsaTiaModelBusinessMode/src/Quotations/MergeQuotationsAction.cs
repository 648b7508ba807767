/*
 * Merges one or more source quotations into a target quotation inside a required transaction.
 * InternalCheckRules requires at least one source, keeps the target out of the sources, checks
 * that survey locations can be merged, and warns when comments will be combined. InternalExecute
 * then runs fixed steps: cut direct links between target and sources, copy source links and
 * comments onto the target, copy codings per coder when inter-coder reliability is on, optionally
 * widen the location, and delete the sources. In copy-only mode (GetCopyPropertiesAction), links
 * and comments are copied, while sources, their links and the location stay as they are.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
	public partial class MergeQuotationsAction : ProjectBusinessAction<bool, NoExecuteParameters>
	{
		private Quotation _TargetQuotation;
		public Quotation TargetQuotation
		{
			get { return _TargetQuotation; }
			// Rejects null and ignores the same reference; any real change clears the cached
			// validation results so the next check runs against the new target.
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				if (_TargetQuotation == value)
				{
					return;
				}

				_TargetQuotation = value;
				ClearValidationResults();
			}
		}

		private IReadOnlyCollection<Quotation> _SourceQuotations;
		public IReadOnlyCollection<Quotation> SourceQuotations
		{
			get { return _SourceQuotations; }
			// Same rule as TargetQuotation: null throws, the same reference is a no-op, and a
			// change clears the validation results.
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				if (_SourceQuotations == value)
				{
					return;
				}

				_SourceQuotations = value;
				ClearValidationResults();
			}
		}
		/// <summary>
		/// Set only by GetCopyPropertiesAction; when true, execution copies links and comments but
		/// skips cutting, per-coder codings, location changes and every deletion.
		/// </summary>
		private bool CopyOnlyProperties { get; set; }

		/// <summary>
		/// The inter-coder reliability flag is taken from the project flags by a bitwise test, so
		/// any other flags set alongside it do not matter.
		/// </summary>
		public MergeQuotationsAction(ProjectSession session, Quotation targetQuotation, IReadOnlyCollection<Quotation> sourceQuotations, LocationMergeMode mode)
			: this(session, targetQuotation, sourceQuotations, mode, (session.Project.ProjectFlags & Project.ProjectFlagsEnum.IntercoderReliability) != 0)
		{
		}

		public LocationMergeMode LocationMergeMode = LocationMergeMode.Target;
		private bool ForInterCoderReliability;

		public MergeQuotationsAction(ProjectSession session, Quotation targetQuotation, IReadOnlyCollection<Quotation> sourceQuotations, LocationMergeMode mode, bool icr) : base(session)
		{
			Contract.RequiresNotNull(targetQuotation, nameof(targetQuotation));

			TargetQuotation = targetQuotation;
			SourceQuotations = sourceQuotations;
			LocationMergeMode = mode;
			ForInterCoderReliability = icr;
		}
		/// <summary>
		/// A null single source becomes an empty array, which later fails validation with
		/// MergeSourceNotDefinedError rather than throwing here.
		/// </summary>
		public MergeQuotationsAction(ProjectSession session, Quotation targetQuotation, Quotation sourceQuotation, LocationMergeMode mode, bool icr = false)
			: this(session, targetQuotation, sourceQuotation == null ? Array.Empty<Quotation>() : new Quotation[] { sourceQuotation }, mode, icr)
		{
		}

		public static MergeQuotationsAction GetCopyPropertiesAction(ProjectSession session, Quotation targetQuotation, IReadOnlyCollection<Quotation> sourceQuotations)
		{
			return new MergeQuotationsAction(session, targetQuotation, sourceQuotations, LocationMergeMode.None)
			{
				CopyOnlyProperties = true
			};
		}

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

		protected override void InternalCheckRules()
		{
			// True for both a null and an empty source collection.
			if (!SourceQuotations?.Any() ?? true)
			{
				ValidationErrors.Add(new MergeSourceNotDefinedError());
			}
			base.InternalCheckRules();
			if (SourceQuotations.Contains(TargetQuotation))
			{
				ValidationErrors.Add(new MergeSourcesMustNotIncludeTargetError());
			}
			// The target's location takes part in the survey-cell check, so a single source in
			// another cell than the target already fails.
			if (!CopyOnlyProperties && !HaveMergeableSurveyLocations(SourceQuotations.Concat(new[] { TargetQuotation })))
			{
				ValidationErrors.Add(new MergeSurveyQuotationsMustBeInTheSameCellError());
			}

			// Counts the target and every source that has comments; the warning appears only from
			// two upward, e.g. target plus one commented source gives 2.
			int commentedQuotationsCount = 0;
			if (TargetQuotation.HasComments)
			{
				++commentedQuotationsCount;
			}

			foreach (Quotation q in SourceQuotations)
			{
				if (q.HasComments)
				{
					++commentedQuotationsCount;
				}
			}

			if (commentedQuotationsCount > 1)
			{
				ValidationWarnings.Add(new CommentsWillBeMergedAsPlainTextWarning());
			}
		}

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			if (!IsValid())
			{
				return false;
			}

			// Sources are deleted last, so their links can still be read while they are copied
			// onto the target.
			if (!CopyOnlyProperties)
			{
				CutLinksWithSource(executeParameters.WorkUnit);
			}
			DuplicateSourceLinksOnTarget(executeParameters.WorkUnit);
			if (!CopyOnlyProperties && ForInterCoderReliability)
			{
				DuplicateCodings(executeParameters.WorkUnit);
			}
			MergeQuotationComments(executeParameters.WorkUnit);
			if (!CopyOnlyProperties && LocationMergeMode == LocationMergeMode.Boundary)
			{
				ExtendLocationToBoundary();
			}
			if (!CopyOnlyProperties)
			{
				var deleteAction = new DeleteQuotationsAction(Session, SourceQuotations);
				deleteAction.Execute(executeParameters.WorkUnit);
			}
			TargetQuotation.RecordModification(CurrentUser);
			return true;
		}

		private void CutLinksWithSource(WorkUnit wu)
		{
			// The set removes links that appear in both the incoming and outgoing hyperlink lists,
			// so none is passed twice to DeleteLinksAction.
			HashSet<Link> hashSet = new HashSet<Link>();
			hashSet.AddRange(TargetQuotation.IncomingHyperlinks);
			hashSet.AddRange(TargetQuotation.OutgoingHyperlinks);
			var linksToRemove = new List<Link>();
			linksToRemove.AddRange(hashSet.Where(l => l.Source == TargetQuotation && SourceQuotations.Contains(l.Target) || l.Target == TargetQuotation && SourceQuotations.Contains(l.Source)));
			if (linksToRemove.Any())
			{
				var linkDeleteAction = new DeleteLinksAction(Session, linksToRemove);
				linkDeleteAction.Execute(wu);
			}
		}

		/// <summary>
		/// Copies the incoming and outgoing links of every source onto the target. Links among the
		/// target and the sources are left out, and so are the codings when they are duplicated per
		/// coder by <see cref="DuplicateCodings"/>.
		/// </summary>
		private void DuplicateSourceLinksOnTarget(WorkUnit wu)
		{
			// When true, tag links (codings) are left out here because DuplicateCodings copies
			// them separately for each owner.
			var codingsPerCoder = !CopyOnlyProperties && ForInterCoderReliability;
			foreach (var source in SourceQuotations)
			{
				var incoming = source.IncomingLinks
					.Where(l => !IsTargetOrSource(l.Source) && !(codingsPerCoder && l.SourceType == EntityType.Tag))
					.ToArray();
				var outgoing = source.OutgoingLinks.Where(l => !IsTargetOrSource(l.Target)).ToArray();
				DuplicateSourceLinksOnTarget(incoming, false, wu);
				DuplicateSourceLinksOnTarget(outgoing, true, wu);
			}
		}

		private bool IsTargetOrSource(Entity entity)
		{
			return entity == TargetQuotation || (entity is Quotation quotation && SourceQuotations.Contains(quotation));
		}

		/// <summary>
		/// Copies each link onto the target, then deletes the originals, except in copy-only mode,
		/// where they stay on the source.
		/// </summary>
		private void DuplicateSourceLinksOnTarget(IEnumerable<Link> linksOfInterrest, bool originalIsSource, WorkUnit wu)
		{
			foreach (var q in linksOfInterrest)
			{
				DuplicateSourceLinkOnTarget(q, originalIsSource, wu);
			}

			if (!CopyOnlyProperties && linksOfInterrest.Any())
			{
				var deleteAction = new DeleteLinksAction(Session, linksOfInterrest);
				deleteAction.Execute(wu);
			}
		}

		private void DuplicateCodings(WorkUnit wu)
		{
			List<Link> codingLinksToDelete = new List<Link>();
			foreach (var q in SourceQuotations)
			{
				// For each tag coding on a source, looks for a coding on the target from the same
				// tag and the same owner; if there is one, only the comments are merged and the
				// source coding is not queued for deletion.
				foreach (var l in q.IncomingLinks.Where(l => l.Source != null && l.SourceType == EntityType.Tag))
				{
					var tag = l.Source as Tag;
					if (tag != null)
					{
						var linkTagQuotation = TargetQuotation.IncomingLinks.FirstOrDefault(x => x.Source == tag && x.Owner == l.Owner);
						if (linkTagQuotation == null)
						{
							var linkableItem = LinkableItem.FromEntity(tag);
							var linkableItem2 = LinkableItem.FromEntity(TargetQuotation);
							var linkRule = LinkRule.GetLinkRule(linkableItem, linkableItem2) as CodeQuotationLinkRule;
							if (linkRule != null)
							{
								// The owner of the source coding is passed on, so the new coding
								// on the target keeps the coder who made it.
								linkRule.LinkTagToQuotation(tag, TargetQuotation, Session, wu, ForInterCoderReliability, l.RelationType, l.Owner, l.Owner);
							}
							linkTagQuotation = TargetQuotation.IncomingLinks.FirstOrDefault(x => x.Source == tag && x.Owner == l.Owner);
							if (linkTagQuotation != null)
							{
								MergeComments(wu, l, linkTagQuotation);
							}
							// The source coding is queued even when the link rule was missing or
							// created nothing; all queued codings are deleted together at the end.
							codingLinksToDelete.Add(l);
						}
						else
						{
							MergeLink(wu, linkTagQuotation, l);
						}
					}
				}
			}
			if (codingLinksToDelete.Any())
			{
				var linkDeleteAction = new DeleteLinksAction(Session, codingLinksToDelete);
				linkDeleteAction.Execute(wu);
			}
		}

		/// <summary>
		/// Finds a link on the target to the same partner with the same relation type, searching
		/// outgoing links when the target is the source end and incoming links otherwise.
		/// </summary>
		private Link GetExistingLink(Entity linkPartner, bool originalIsSource, RelationType relationType)
		{
			return originalIsSource
				? TargetQuotation.OutgoingLinks.FirstOrDefault(l => l.Target == linkPartner && l.RelationType == relationType)
				: TargetQuotation.IncomingLinks.FirstOrDefault(l => l.Source == linkPartner && l.RelationType == relationType);
		}

		/// <summary>
		/// Example: outgoing source link S→X with originalIsSource true becomes T→X with partner X;
		/// an existing T→X of that type only gets comments merged, and otherwise a new link is
		/// made.
		/// </summary>
		private Link DuplicateSourceLinkOnTarget(Link linkOfInterrest, bool originalIsSource, WorkUnit wu)
		{
			var newSource = originalIsSource ? TargetQuotation : linkOfInterrest.Source;
			var newTarget = originalIsSource ? linkOfInterrest.Target : TargetQuotation;
			var linkPartner = originalIsSource ? newTarget : newSource;
			var existingLinkOnTarget = GetExistingLink(linkPartner, originalIsSource, linkOfInterrest.RelationType);
			if (existingLinkOnTarget != null)
			{
				return MergeLink(wu, existingLinkOnTarget, linkOfInterrest);
			}

			var action = new LinkAction(Session, linkOfInterrest.RelationType, new[] { newSource }, newTarget);
			// The link is created only if LinkAction reports no validation errors; the lookup
			// afterwards then returns null and the link is skipped.
			if (!action.GetValidationErrors(wu).Any())
			{
				action.Execute(wu);
			}

			existingLinkOnTarget = GetExistingLink(linkPartner, originalIsSource, linkOfInterrest.RelationType);
			if (existingLinkOnTarget == null)
			{
				return null;
			}

			// Comments are merged only on quotation-to-quotation links.
			if (IsHyperLink(existingLinkOnTarget))
			{
				MergeComments(wu, linkOfInterrest, existingLinkOnTarget);
			}

			return existingLinkOnTarget;
		}

		private Link MergeLink(WorkUnit wu, Link existingLinkOnTarget, Link linkOfInterrest)
		{
			MergeComments(wu, linkOfInterrest, existingLinkOnTarget);
			return existingLinkOnTarget;
		}
		/// <summary>
		/// The helper takes the target first, so the argument order is the reverse of this
		/// method's.
		/// </summary>
		private void MergeComments(WorkUnit wu, Entity sourceEntity, Entity targetEntity)
		{
			ManageCodeHelper helper = new ManageCodeHelper(Session, wu);
			helper.MergeComments(targetEntity, sourceEntity, wu);
		}

		private void MergeQuotationComments(WorkUnit wu)
		{
			ManageCodeHelper helper = new ManageCodeHelper(Session, wu);
			helper.MergeComments(TargetQuotation, SourceQuotations, wu);
		}

		/// <summary>
		/// Folds the source locations into the target's: with target A and sources B, C, the result
		/// is B.Merge(A), then C.Merge of that. A source whose merge yields null is skipped; if
		/// every merge yields null, the location stays unchanged.
		/// </summary>
		private void ExtendLocationToBoundary()
		{
			Location resultLocation = null;
			foreach (Quotation q in SourceQuotations)
			{
				Location newLocation = q.Location.Merge(resultLocation ?? TargetQuotation.Location);
				if (newLocation != null)
				{
					resultLocation = newLocation;
				}
			}
			if (resultLocation != null)
			{
				TargetQuotation.Location = resultLocation;
			}
		}

		/// <summary>
		/// Needs a non-null target, at least one quotation among the entities and no entity equal
		/// to the target; entities that are not quotations are ignored in the location check.
		/// </summary>
		public static bool IsMergePossible(Quotation target, IEnumerable<Entity> sourceEntities)
		{
			if (target != null && sourceEntities.Any(e => e is Quotation)
				&& sourceEntities.All(e => e != target))
			{
				return HaveMergeableSurveyLocations(sourceEntities.OfType<Quotation>().Concat(new[] { target }));
			}
			return false;
		}

		/// <summary>
		/// Each survey location is compared with the first one found, not with a running merge;
		/// entries that are not survey locations, including null, are skipped, so fewer than two
		/// survey locations always pass.
		/// </summary>
		public static bool HaveMergeableSurveyLocations(IEnumerable<Location> locations)
		{
			if (locations == null)
			{
				return true;
			}

			Location firstSurveyLocation = null;
			foreach (var location in locations)
			{
				if (!(location is ISurveyLocation))
				{
					continue;
				}

				if (firstSurveyLocation == null)
				{
					firstSurveyLocation = location;
				}
				else if (firstSurveyLocation.Merge(location) == null)
				{
					return false;
				}
			}

			return true;
		}

		public static bool HaveMergeableSurveyLocations(IEnumerable<Quotation> quotations)
		{
			if (quotations == null)
			{
				return true;
			}

			return HaveMergeableSurveyLocations(quotations.Select(quotation => quotation?.Location));
		}

		private bool IsHyperLink(Link link)
		{
			return link.Source != null && link.SourceType == EntityType.Quotation &&
				   link.Target != null && link.TargetType == EntityType.Quotation;
		}
	}
}

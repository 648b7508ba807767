/*
 * Business action that deletes links and then removes Variable-type tags that are left without
 * outgoing links. For each link it records coding modifications on both endpoints and on the
 * project, remembers any tag endpoints, deletes the link, and then checks each remembered tag. The
 * Links setter needs a non-null, non-empty collection without nulls, copies it to an array and
 * clears validation results.
 */
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links {

	public class DeleteLinksAction : ProjectBusinessAction<bool, NoExecuteParameters>
	{
		Link[] _Links;

		public IEnumerable<Link> Links {
			get {return _Links; }
			set {
				Contract.RequiresNotNull(value, nameof(value));
				Contract.CollectionMustContainValues(value, nameof(value));
				Contract.CollectionMayNotContainNulls(value, nameof(value));
				_Links = value.ToArray();
				ClearValidationResults();
			}
		}

		public DeleteLinksAction(ProjectSession projectSession, IEnumerable<Link> links) : base(projectSession) {
			Links = links;
		}

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();
		}

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			foreach (var link in Links) {
				RecordCodingModification(link);
				// The endpoints are captured before Delete, so the tags are still known once the
				// link is gone.
				Tag sourceTag = (link.Source as Tag);
				Tag targetTag = (link.Target as Tag);

				link.Delete();

				EnsureLastVariableValueDeleted(sourceTag, executeParameters);
				EnsureLastVariableValueDeleted(targetTag, executeParameters);
			}
			return true;
		}

		void EnsureLastVariableValueDeleted(Tag tag, BusinessActionExecuteParameters executeParameters)
		{
			// Null endpoints, non-tag endpoints and tags whose effective type isn't Variable are
			// left alone.
			if (tag == null || tag.EffectiveType != EffectiveType.Variable) {
				return;
			}

			// A Variable tag that still has an outgoing link is kept. Only losing its last
			// outgoing link triggers deletion.
			if (tag.OutgoingLinks.Count != 0) {
				return;
			}

			// The tag is deleted by a nested DeleteTagsAction with DeleteAllways set, executed in
			// the caller's work unit.
			new DeleteTagsAction(Session, new[] { tag }, false) {
				DeleteAllways = true
			}.Execute(executeParameters.WorkUnit);
		}

		void RecordCodingModification(Link link) {
			link.Source?.RecordCodingModification();
			link.Target?.RecordCodingModification();
			Session.Project?.RecordQuotationDensityModification();
			Session.Project?.RecordMemoFrequencyModification();
			Session.Project?.RecordTagFrequencyModification();
		}
	}

}

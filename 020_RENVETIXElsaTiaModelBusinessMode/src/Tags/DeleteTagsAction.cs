using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    /// <summary>
    /// Deletes codes together with their values, links, group memberships and network-view nodes.
    /// A code that a smart code or an open query still uses is kept and listed in
    /// <see cref="NotDeleted"/>, unless <see cref="DeleteAllways"/> is set. Quotations left without
    /// any link are deleted too when <see cref="DeleteOrphanedQuotations"/> is set.
    /// </summary>
    public class DeleteTagsAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        private Tag[] _Tags;

        /// <summary>
        /// The codes to delete; entries that are null (items of another kind) are left out.
        /// </summary>
        public IEnumerable<Tag> Tags
        {
            get => _Tags;
            set
            {
                Contract.RequiresNotNull(value, nameof(value));
                _Tags = value.Where(tag => tag != null).ToArray();
                ClearValidationResults();
            }
        }

        /// <summary>
        /// Deletes the quotations that lose their last link through the deletion.
        /// </summary>
        public bool DeleteOrphanedQuotations { get; set; }

        /// <summary>
        /// Deletes the codes even when a query uses them or when they are values of a variable.
        /// </summary>
        public bool DeleteAllways { get; set; }

        /// <summary>
        /// Codes that were kept because a smart code or an open query uses them.
        /// </summary>
        public List<Tag> NotDeleted { get; } = new List<Tag>();

        public DeleteTagsAction(ProjectSession projectSession, IEnumerable<Tag> tags, bool deleteOrphanedQuotations = false)
            : base(projectSession)
        {
            Tags = tags;
            DeleteOrphanedQuotations = deleteOrphanedQuotations;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            if (DeleteAllways)
                return;

            // A variable value goes only with its variable.
            foreach (var tag in _Tags.Where(t => t.EffectiveType == EffectiveType.VariableValue && !_Tags.Contains(t.Parent)))
            {
                ValidationErrors.Add(new VariableValueNotDeletableError(tag));
            }
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            NotDeleted.Clear();
            var helper = new EntityDeleteHelper(Session);
            var deleted = new HashSet<Tag>();
            // The quotations are taken while the links still name them.
            var linkedQuotations = new HashSet<Quotation>();

            foreach (var tag in _Tags)
            {
                // A value deleted with its parent before is skipped.
                if (tag.IsDeleted || deleted.Contains(tag))
                    continue;

                if (!DeleteAllways && IsUsedInQuery(tag))
                {
                    NotDeleted.Add(tag);
                    continue;
                }

                // The tag and its values go together.
                var family = new[] { tag }.Concat(tag.Children).ToArray();
                foreach (var member in family)
                {
                    linkedQuotations.UnionWith(member.IncomingLinks.Select(link => link.Source)
                        .Concat(member.OutgoingLinks.Select(link => link.Target)).OfType<Quotation>());
                    helper.RemoveLinks(member);
                    helper.RemoveFromNetworkView(member, executeParameters.WorkUnit);
                    helper.RemoveGlobalFilters(member, executeParameters.WorkUnit);
                    deleted.Add(member);
                    // As the other entities' deletions do, no folder keeps pointing at a deleted code.
                    member.Folder = null;
                }
                tag.Delete();
            }

            if (deleted.Count > 0)
            {
                CurrentProject.RecordQuotationDensityModification();
                CurrentProject.RecordTagFrequencyModification();
            }

            if (DeleteOrphanedQuotations)
            {
                var orphaned = linkedQuotations
                    .Where(quotation => !quotation.IncomingLinks.Any() && !quotation.OutgoingLinks.Any())
                    .ToArray();
                if (orphaned.Length > 0)
                {
                    new DeleteQuotationsAction(Session, orphaned).Execute(executeParameters.WorkUnit);
                }
            }

            return true;
        }

        /// <summary>
        /// True when a smart code of the project or an open query tool uses the tag.
        /// </summary>
        private bool IsUsedInQuery(Tag tag)
        {
            var queries = CurrentProject.Tags.Where(sc => sc.IsSmart && !_Tags.Contains(sc))
                .Concat(CreateQueryToolTagAction.GetQueryToolTags(Session));
            return queries.Any(query => query.GetTerm()?.Contains(tag) == true);
        }
    }
}

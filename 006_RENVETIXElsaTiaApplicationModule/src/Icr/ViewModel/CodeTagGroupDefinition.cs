/*
 * Definition wrapping a tag group, with IsGroup true and GetTags yielding all of the group's
 * entries. It asks the main model to remove it once the project's tag groups no longer include the
 * wrapped group.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public sealed class CodeTagGroupDefinition : CodeDefinition, IEventListener
    {
        public TagGroup WrappedGroup { get; }
        
        public CodeTagGroupDefinition(SemanticDomainDefinition semanticDomain, TagGroup group) : base(semanticDomain)
        {
            Contract.RequiresNotNull(group, nameof(group));

            WrappedGroup = group;
        }

        internal override string CodeName => WrappedGroup.Name;

        public override bool IsGroup => true;
        
        public override Entity Entity => WrappedGroup;

        internal override IEnumerable<Tag> GetTags()
        {
            // Returns AllEntries directly, whereas the single-tag definition builds a new list on
            // each call.
            return WrappedGroup.AllEntries;
        }
        
        void IEventListener.OnModelTagsChanged()
        {
            // Requires the session to be a ProjectSession; membership is checked against
            // TagGroups, not Tags.
            if (!((ProjectSession)SemanticDomain.MainModel.Session).Project.TagGroups.Contains(WrappedGroup))
            {
                SemanticDomain.MainModel.RemoveCodeDefinition(this);
            }
        }
        
        internal override void Accept(IModelVisitor visitor)
        {
            // Visits only the definition itself.
            visitor.Visit(this);
        }
    }
}

/*
 * Definition wrapping one tag. It listens for model tag changes and has the main model remove it
 * once the project no longer contains that tag.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public sealed class CodeTagDefinition : CodeDefinition, IEventListener
    {
        public Tag WrappedTag { get; }
        
        public CodeTagDefinition(SemanticDomainDefinition semanticDomain, Tag tag) : base(semanticDomain)
        {
            Contract.RequiresNotNull(tag, nameof(tag));

            WrappedTag = tag;
        }

        internal override string CodeName => WrappedTag.Name;
        
        public override Entity Entity => WrappedTag;

        internal override IEnumerable<Tag> GetTags()
        {
            // Builds a new one-item list on each call.
            return new List<Tag>() { WrappedTag };
        }
        
        void IEventListener.OnModelTagsChanged()
        {
            // Casts the session to ProjectSession, which throws if the session is of another type;
            // removal happens only when the tag is gone from the project's tags.
            if (!((ProjectSession)SemanticDomain.MainModel.Session).Project.Tags.Contains(WrappedTag))
            {
                SemanticDomain.MainModel.RemoveCodeDefinition(this);
            }
        }

        internal override void Accept(IModelVisitor visitor)
        {
            // Visits only the definition itself; there are no child items to traverse.
            visitor.Visit(this);
        }
    }
}

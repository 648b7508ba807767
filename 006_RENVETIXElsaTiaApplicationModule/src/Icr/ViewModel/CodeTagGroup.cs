/*
 * Code backed by a tag group: the continuum code is looked up for the group, and its quotations
 * are those linked to any tag among the group's entries. Like the single-tag code, it computes
 * codings at construction and exports one coding per coder under the group's name.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1;
using ExportSemanticDomainModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1.ExportSemanticDomainModel;
using ExportCodeModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1.ExportCodeModel;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public sealed class CodeTagGroup : Code, ISelectableItem
    {
        /// <summary>
        /// Typed reference so WrappedGroup is reachable without a cast; it hides the base
        /// Definition property inside this class.
        /// </summary>
        private readonly CodeTagGroupDefinition Definition;

        public CodeTagGroup(SemanticDomain semanticDomain, CodeTagGroupDefinition definition)
            : base(semanticDomain, definition)
        {
            Definition = definition;
            // Runs after the field is set because GetContinuumCode depends on it.
            CalculateCodings();
        }

        protected override BusinessFramework.Analysis.Code GetContinuumCode()
        {
            return SemanticDomain.Document.Continuum.GetCode(Definition.WrappedGroup);
        }

        internal override IEnumerable<Quotation> InternalGetQuotations(Coder coder)
        {
            // Entries are put into a set once per call, so each quotation test is a hash lookup.
            var tags = new HashSet<Tag>(Definition.WrappedGroup.AllEntries);
            // Link sources that are not a Tag never match; a null coder keeps links from every
            // creator.
            return SemanticDomain.Document.GetQuotations((quotation, link, source) => source is Tag tag && tags.Contains(tag) && (coder == null || link.Creator == coder.User));
        }
        
        internal override void Accept(IModelVisitor visitor)
        {
            visitor.Visit(this);
            // Visits the group code first, then its codings.
            base.Accept(visitor);
        }
        
        public override void Export(ExportSemanticDomainModel domainModel)
        {
            var codeModel = new ExportCodeModel(Definition.Entity.Name);
            foreach (var codings in Codings)
            {
                codings.Export(codeModel);
            }
            domainModel.AddCode(codeModel);
        }
    }
}

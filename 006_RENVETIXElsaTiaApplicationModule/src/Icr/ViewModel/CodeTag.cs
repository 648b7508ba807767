/*
 * Code backed by a single tag: the continuum code is looked up for that tag, and its quotations
 * are those linked directly to it. Codings are computed at construction and exported per coder
 * into a code model named after the tag.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1;
using ExportSemanticDomainModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1.ExportSemanticDomainModel;
using ExportCodeModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1.ExportCodeModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public sealed class CodeTag : Code
    {
        /// <summary>
        /// Typed reference to the definition so WrappedTag is reachable without a cast; inside this
        /// class it hides the base Definition property.
        /// </summary>
        private readonly CodeTagDefinition Definition;

        public CodeTag(SemanticDomain semanticDomain, CodeTagDefinition definition)
            : base(semanticDomain, definition)
        {
            Definition = definition;
            // Must run after the field is assigned, since GetContinuumCode reads it.
            CalculateCodings();
        }

        protected override BusinessFramework.Analysis.Code GetContinuumCode()
        {
            return SemanticDomain.Document.Continuum.GetCode(Definition.WrappedTag);
        }

        internal override IEnumerable<Quotation> InternalGetQuotations(Coder coder)
        {
            // Matches links whose source is exactly the wrapped tag; a null coder keeps every
            // creator, otherwise only links created by that coder's user.
            return SemanticDomain.Document.GetQuotations((quotation, link, source) => source == Definition.WrappedTag && (coder == null || link.Creator == coder.User));
        }
        
        internal override void Accept(IModelVisitor visitor)
        {
            visitor.Visit(this);
            // Visits this code before its per-coder codings.
            base.Accept(visitor);
        }
        
        public override void Export(ExportSemanticDomainModel domainModel)
        {
            var codeModel = new ExportCodeModel(Definition.Entity.Name);
            foreach (var codings in Codings)
            {
                codings.Export(codeModel);
            }
            // The code model is added to the domain only after all codings have been written into
            // it.
            domainModel.AddCode(codeModel);
        }
    }
}

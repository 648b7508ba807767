/*
 * Document metric that yields a single relevance virtual code, but only when the continuum holds
 * an aggregated code keyed by this class's shared key object.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
    public sealed class DocumentRelevanceMetric : DocumentMetric
    {
        /// <summary>
        /// The key is a single instance of a private class, so only code that reads this field can
        /// build an aggregated code whose key matches it.
        /// </summary>
        public static readonly object AggregateKey = new CodedMatter();

        public DocumentRelevanceMetric(DocumentBase document) : base(document)
        {
        }

        internal override IEnumerable<VirtualCode> GetVirtualCodesOverride()
        {
            if (Document.Continuum.Codes.Any(cc => (cc as AggregatedCode)?.AggregationKey == AggregateKey))
            {
                yield return new DocumentRelevanceVirtualCode();
            }
        }

        internal override void Accept(IModelVisitor visitor)
        {
            visitor.Visit(this);
            base.Accept(visitor);
        }

        private class CodedMatter
        {
            public override string ToString()
            {
                // Gives the key a readable name wherever it is converted to text.
                return nameof(CodedMatter);
            }
        }
    }
}

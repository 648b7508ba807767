/*
 * View model for one semantic domain definition inside a document. It owns two metrics, one for
 * identifying the domain and one for its codings, and exposes expansion and selection state to the
 * UI, forwarding selection to the document's main model. Quotations are filtered to those tagged
 * with the definition's codes, and the domain can be exported together with both metrics'
 * coefficients and its codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
    public sealed class SemanticDomain : ModelBase, ISelectableItem
    {
        /// <summary>
        /// Changing expansion asks the main model to refresh its details display.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty
            = DependencyProperty.Register(nameof(IsExpanded), typeof(bool), typeof(SemanticDomain),
                                          new PropertyMetadata(false, IsExpandedChanged));

        public static readonly DependencyProperty IsSelectedProperty
            = DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(SemanticDomain),
                                          new PropertyMetadata(null));

        public static readonly DependencyProperty IdentificationMetricProperty
            = DependencyProperty.Register(nameof(IdentificationMetric), typeof(SemanticDomainIdentificationMetric),
                                          typeof(SemanticDomain), new PropertyMetadata(null));

        public static readonly DependencyProperty CodingMetricProperty
            = DependencyProperty.Register(nameof(CodingMetric), typeof(SemanticDomainCodingMetric), typeof(SemanticDomain),
                                          new PropertyMetadata(null));

        public SemanticDomain(DocumentBase document, SemanticDomainDefinition definition)
        {
            Contract.RequiresNotNull(definition, nameof(definition));
            Contract.RequiresNotNull(document, nameof(document));

            // Document and Definition must be set before the metrics are created, because the
            // metric constructors pass this domain's Document to the Metric base, which rejects
            // null.
            Document = document;
            Definition = definition;

            IdentificationMetric = new SemanticDomainIdentificationMetric(this);
            CodingMetric = new SemanticDomainCodingMetric(this);
            SelectItemCommand = new GenericCommand(SelectItem_Execute);
        }

        public DocumentBase Document { get; }

        public SemanticDomainDefinition Definition { get; }

        public bool IsExpanded
        {
            get { return (bool) GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        /// <summary>
        /// The null-conditional calls make the callback do nothing, rather than throw, when the
        /// document or its main model is absent.
        /// </summary>
        private static void IsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SemanticDomain) d).Document?.MainModel?.UpdateShowDetails();
        }

        public ICommand SelectItemCommand { get; }

        private void SelectItem_Execute()
        {
            Document.MainModel.SelectItem(this);
        }

        public bool IsSelected
        {
            get { return (bool) GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Selection gets every related quotation, because this predicate accepts everything.
        /// </summary>
        IEnumerable<Quotation> ISelectableItem.GetQuotations() => GetQuotations((_, _, _) => true);

        /// <summary>
        ///     Returns all quotations in the document that are related to the semantic domain definition.
        /// </summary>
        internal IEnumerable<Quotation> GetQuotations(Func<Quotation, Tag, User, bool> predicate)
        {
            // A definition without codes can match no tag, so the document is not queried at all.
            if (Definition.Codes.Count == 0)
            {
                return Array.Empty<Quotation>();
            }

            // A hash set gives constant-time tag lookup, and the tag test runs before the caller's
            // predicate, so the predicate only sees triples tagged with one of the domain's codes.
            // For example, with codes wrapping tags A and B, a triple with tag B reaches the
            // predicate and one with tag C is rejected.
            var tags = new HashSet<Tag>(Definition.Codes.Select(code => code.WrappedTag));
            return Document.GetQuotations((quotation, tag, user)
                                     => tags.Contains(tag) && predicate(quotation, tag, user));
        }

        public SemanticDomainIdentificationMetric IdentificationMetric
        {
            get => (SemanticDomainIdentificationMetric) GetValue(IdentificationMetricProperty);
            private set => SetValue(IdentificationMetricProperty, value);
        }

        public SemanticDomainCodingMetric CodingMetric
        {
            get => (SemanticDomainCodingMetric) GetValue(CodingMetricProperty);
            private set => SetValue(CodingMetricProperty, value);
        }

        internal void Accept(IModelVisitor visitor)
        {
            visitor.Visit(this);
            // The domain is visited before its identification metric, which comes before its
            // coding metric; each metric then visits its own coder codings.
            IdentificationMetric.Accept(visitor);
            CodingMetric.Accept(visitor);
        }

        internal void Export(ExportDocumentModel documentModel)
        {
            // Each export call builds a new model from the current coefficients.
            documentModel.AddSemanticDomain(CreateSemanticDomainModel());
        }

        internal void Export(ExportMainModel mainModel)
        {
            mainModel.AddSemanticDomain(CreateSemanticDomainModel());
        }

        private ExportSemanticDomainModel CreateSemanticDomainModel()
        {
            // Both coefficients are read once here and passed into whichever constructor is chosen
            // below.
            double identificationMetricCoefficient = IdentificationMetric.Coefficient;
            double codingMetricCoefficient = CodingMetric.Coefficient;

            ExportSemanticDomainModel semanticDomain;
            // The name is chosen in this order: ExplicitName, then SemanticDomainName, then the
            // list of the codes' tag names. For example, with both names empty and codes wrapping
            // tags named A and B, the model is built from the list A, B.
            if (string.IsNullOrEmpty(Definition.ExplicitName))
            {
                if (string.IsNullOrEmpty(Definition.SemanticDomainName))
                {
                    semanticDomain = new ExportSemanticDomainModel(
                        Definition.Codes.Select(c => c.WrappedTag.Name).ToList(),
                        identificationMetricCoefficient, codingMetricCoefficient);
                }
                else
                {
                    semanticDomain = new ExportSemanticDomainModel(Definition.SemanticDomainName,
                                                                   identificationMetricCoefficient,
                                                                   codingMetricCoefficient);
                }
            }
            else
            {
                semanticDomain = new ExportSemanticDomainModel(Definition.ExplicitName,
                                                               identificationMetricCoefficient,
                                                               codingMetricCoefficient);
            }

            // Codes are added after construction on every naming path, so each exported domain
            // carries its codes.
            foreach (CodeDefinition code in Definition.Codes)
            {
                code.Export(semanticDomain);
            }

            return semanticDomain;
        }
    }
}

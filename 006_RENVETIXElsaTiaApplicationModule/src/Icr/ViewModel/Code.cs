/*
 * Abstract view-model for one code inside a semantic domain, holding one Codings entry per coder
 * in a dependency property. CalculateCodings asks the document's continuum for the
 * subclass-supplied continuum code and, for each coder, asks that coder's observer for its
 * codings. Coder and document events then patch or rebuild this list. Subclasses supply the
 * continuum code and the quotation filter, while selection, removal and visiting route through the
 * main model and the Codings list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1;
using ExportSemanticDomainModel = RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1.ExportSemanticDomainModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public abstract class Code : CodeBase, ISelectableItem, IEventListener, IItemWithCoefficient
    {
        /// <summary>
        /// A dependency property, so replacing the list notifies bound views; the event handlers
        /// below always assign a new list rather than mutating it.
        /// </summary>
        public static readonly DependencyProperty CodingsProperty = DependencyProperty.Register(nameof(Codings), typeof(IReadOnlyList<Codings>), typeof(Code));

        public CodeDefinition Definition { get; }
        
        public ICommand RemoveCommand { get; }
        
        /// <summary>
        /// The base constructor does not compute codings, because GetContinuumCode needs subclass
        /// fields; each subclass calls CalculateCodings after setting them.
        /// </summary>
        public Code(SemanticDomain semanticDomain, CodeDefinition definition) : base(semanticDomain)
        {
            Contract.RequiresNotNull(definition, nameof(definition));
            
            Definition = definition;
            RemoveCommand = new GenericCommand(RemoveCommand_Execute);
            SelectItemCommand = new GenericCommand(SelectItem_Execute);
        }
        
        private void RemoveCommand_Execute()
        {
            SemanticDomain.Document.MainModel.RemoveCode(this);
        }

        public IReadOnlyList<Codings> Codings
        {
            get => (IReadOnlyList<Codings>)GetValue(CodingsProperty);
            set => SetValue(CodingsProperty, value);
        }

        internal void CalculateCodings()
        {
            Codings = CalculateCodings(MainModel.Coders);
        }

        /// <summary>
        /// Returns one entry per coder in input order, even when there is nothing to report. A null
        /// continuum code or a coder without an observer yields a Codings built from null, which
        /// holds zero counts. For example, three coders, one lacking an observer, give three
        /// entries, one of them empty.
        /// </summary>
        internal List<Codings> CalculateCodings(IEnumerable<Coder> coders)
        {
            var continuumCode = GetContinuumCode();

            var codings = new List<Codings>();
            foreach (var coder in coders)
            {
                var observer = SemanticDomain.Document.Continuum.GetObserver(coder.User);   
                var c = continuumCode != null ? observer?.GetCodings(continuumCode) : null;
                codings.Add(new Codings(this, coder, c));
            }

            return codings;
        }
        
        void IEventListener.OnCodersAdded(IReadOnlyList<Coder> coders)
        {
            // Appends entries only for the new coders instead of recomputing existing ones.
            Codings = Codings
                .Concat(CalculateCodings(coders))
                .ToList();
        }
        
        void IEventListener.OnCoderRemoved(Coder coder)
        {
            // Drops every entry whose coder is the removed instance, compared by reference.
            Codings = Codings
                .Where(codings => codings.Coder != coder)
                .ToList();
        }
        
        void IEventListener.OnDocumentsAdded(IReadOnlyList<Document> documents)
        {
            // Only a document flagged IsTotal rebuilds all codings on document changes; codes of
            // other documents keep their list.
            if (SemanticDomain.Document.IsTotal)
            {
                CalculateCodings();
            }
        }
        
        void IEventListener.OnDocumentRemoved(Document document)
        {
            if (SemanticDomain.Document.IsTotal)
            {
                CalculateCodings();
            }
        }
        
        /// <summary>
        /// May return null, in which case CalculateCodings reports empty codings for every coder.
        /// </summary>
        protected abstract BusinessFramework.Analysis.Code GetContinuumCode();
        
        /// <summary>
        /// A null coder means quotations from all coders, as ISelectableItem.GetQuotations uses it.
        /// </summary>
        internal abstract IEnumerable<Quotation> InternalGetQuotations(Coder coder);

        /// <summary>
        /// Plain property without change notification, unlike CoefficientText.
        /// </summary>
        public double Coefficient { get; set; }
        
        public static readonly DependencyProperty CoefficientTextProperty = DependencyProperty.Register(nameof(CoefficientText), typeof(Inline), typeof(Code));

        public Inline CoefficientText
        {
            get => (Inline) GetValue(CoefficientTextProperty);
            set => SetValue(CoefficientTextProperty, value);
        }
        
        protected Main MainModel => SemanticDomain.Document.MainModel;
        
        public ICommand SelectItemCommand { get; }
        
        private void SelectItem_Execute()
        {
            MainModel.SelectItem(this);
        }
        
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(Code));

        public bool IsSelected
        {
            get => (bool) GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        /// <summary>
        /// Selecting the code itself covers quotations from every coder.
        /// </summary>
        IEnumerable<Quotation> ISelectableItem.GetQuotations()
        {
            return InternalGetQuotations(coder: null);
        }

        DocumentWithContinuum ISelectableItem.Document => SemanticDomain.Document;

        /// <summary>
        /// Visits each coder's Codings in list order; subclasses visit themselves first and then
        /// call this.
        /// </summary>
        internal virtual void Accept(IModelVisitor visitor)
        {
            foreach (var codings in Codings)
            {
                codings.Accept(visitor);
            }
        }

        /// <summary>
        /// Does nothing by default; the tag and tag-group codes override it to write their codings.
        /// </summary>
        public virtual void Export(ExportSemanticDomainModel domainModel)
        {
        }
    }
}

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel
{
    /// <summary>
    /// Base for the view models of the agreement analysis. Property changes reach bindings through
    /// INotifyPropertyChanged, and every IEventListener callback defaults to doing nothing; a
    /// subclass that lists IEventListener again re-implements only the callbacks it declares.
    /// </summary>
    public abstract class ModelBase : DependencyObject, INotifyPropertyChanged, IEventListener
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Forwards each dependency property change as PropertyChanged under its registered name.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }

        void IEventListener.OnModelDocumentsChanged() { }
        void IEventListener.OnModelTagsChanged() { }
        void IEventListener.OnModelUsersChanged() { }
        void IEventListener.OnCodersAdded(IReadOnlyList<Coder> coders) { }
        void IEventListener.OnCoderRemoved(Coder coder) { }
        void IEventListener.OnSemanticDomainDefinitionAdded(SemanticDomainDefinition definition) { }
        void IEventListener.OnSemanticDomainDefinitionRemoved(SemanticDomainDefinition definition) { }
        void IEventListener.OnCodeDefinitionsAdded(SemanticDomainDefinition domain, IReadOnlyList<CodeDefinition> codes) { }
        void IEventListener.OnCodeDefinitionRemoved(CodeDefinition code) { }
        void IEventListener.OnDocumentsAdded(IReadOnlyList<Document> documents) { }
        void IEventListener.OnDocumentRemoved(Document document) { }
        void IEventListener.OnSemanticDomainAdded(SemanticDomain domain) { }
        void IEventListener.OnSemanticDomainRemoved(SemanticDomain domain) { }
        void IEventListener.OnSelectedQuotation(Quotation quotation, Location location, RENVETIX.ElsaTia.Model.CoreModel.Document document) { }
        void IEventListener.OnBeforeCalculate(CalculationMethod calculationMethod) { }
        void IEventListener.OnAfterCalculate(CalculationMethod calculationMethod) { }
    }
}

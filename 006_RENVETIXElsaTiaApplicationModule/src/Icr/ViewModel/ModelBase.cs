/*
 * Gives the view models here one PropertyChanged event fed both by plain property setters and by
 * dependency property changes. It also gives every IEventListener callback an empty default. A
 * subclass that lists IEventListener again in its own base list re-implements the interface, so
 * its explicit methods replace these defaults only for the callbacks it handles.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.Model.CoreModel;
using Quotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public abstract class ModelBase : DependencyObject, INotifyPropertyChanged, IEventListener
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null dereference.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Any dependency property change on a subclass, such as IsSelected or CoefficientText, is
        /// also raised as PropertyChanged under its registered name. The base call keeps the normal
        /// DependencyObject processing.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }

        /// <summary>
        /// These empty bodies let the main model notify every listener without each subclass having
        /// to implement all of the callbacks.
        /// </summary>
        void IEventListener.OnModelDocumentsChanged() { }
        void IEventListener.OnModelTagsChanged() { }
        void IEventListener.OnModelTagGroupsChanged() { }
        void IEventListener.OnModelUsersChanged() { }
        void IEventListener.OnCodersAdded(IReadOnlyList<Coder> coders) { }
        void IEventListener.OnCoderRemoved(Coder coder) { }
        void IEventListener.OnDocumentsAdded(IReadOnlyList<Document> documents) { }
        void IEventListener.OnDocumentRemoved(Document document) { }
        void IEventListener.OnSemanticDomainDefinitionAdded(SemanticDomainDefinition definition) { }
        void IEventListener.OnSemanticDomainDefinitionRemoved(SemanticDomainDefinition definition) { }
        void IEventListener.OnSemanticDomainAdded(SemanticDomain domain) { }
        void IEventListener.OnSemanticDomainRemoved(SemanticDomain domain) { }
        void IEventListener.OnCodeDefinitionsAdded(SemanticDomainDefinition domain, IReadOnlyList<CodeTagDefinition> codes) { }
        void IEventListener.OnCodeGroupDefinitionsAdded(SemanticDomainDefinition domain, IReadOnlyList<CodeTagGroupDefinition> codes) { }
        void IEventListener.OnCodeDefinitionRemoved(CodeDefinition code) { }
        void IEventListener.OnCodesAdded(SemanticDomain domain, IReadOnlyList<CodeTag> codes) { }
        void IEventListener.OnCodeGroupsAdded(SemanticDomain domain, IReadOnlyList<CodeTagGroup> codes) { }
        void IEventListener.OnCodeRemoved(Code code) { }
        void IEventListener.OnSelectedQuotation(Quotation quotation, RENVETIX.ElsaTia.Model.QuotationLocation.Location location, RENVETIX.ElsaTia.Model.CoreModel.Document document) { }
    }
}

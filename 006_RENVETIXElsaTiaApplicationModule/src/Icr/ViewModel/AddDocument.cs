/*
 * Add-documents placeholder item for the coding agreement view. Its command is enabled only while
 * the main model's available-document collection is non-empty. When run, it asks the user to pick
 * documents through the interaction provider and passes the choice to the main model. Each change
 * in the command's enabled state re-notifies the tooltip, so its binding is read again.
 */
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public sealed class AddDocument : DocumentBase, IAddItem
    {
        public ICommand AddDocumentsCommand { get; }
        
        public AddDocument(Main mainModel)
            : base(mainModel)
        {
            // The available-document collection creates the command, so CanExecute is re-evaluated
            // as that collection changes.
            AddDocumentsCommand = MainModel.AvailableDocuments.CreateCollectionObserverCommand(AddDocuments_CanExecute, AddDocuments_Execute);
            // The tooltip does not read the command, but it is re-announced here so bindings
            // refresh it together with the enabled state.
            AddDocumentsCommand.CanExecuteChanged += (s, e) => OnPropertyChanged(nameof(AddDocumentToolTip));
        }
        
        private void AddDocuments_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = MainModel.AvailableDocuments.Count > 0;
        }
        
        private void AddDocuments_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // Guards against execution when the command is invoked although CanExecute would be
            // false.
            if (MainModel.AvailableDocuments.Count == 0)
            {
                return;
            }

            // The command parameter is passed on only if it is a FrameworkElement; otherwise null
            // is passed.
            var selectedDocuments = MainModel.InteractionProvider.AskDocuments(MainModel.AvailableDocuments, e.Parameter as System.Windows.FrameworkElement);
            // A null result means no selection was made, so nothing is added.
            if (selectedDocuments == null)
            {
                return;
            }

            MainModel.AddDocuments(selectedDocuments, addPerCoder: false);
        }

        public UiString AddDocumentToolTip
        {
            get
            {
                // With no coders, the message depends on whether documents already exist; with
                // coders present, a general add-documents hint is shown.
                if (MainModel.Coders.Count == 0)
                {
                    return MainModel.Documents.Count != 0 ? UiStrings.Global__All_documents_coded_by_the_selected_coders_have_been.UiString() : UiStrings.Global__Add_coders_before_adding_documents.UiString();
                }
                else
                {
                    return UiStrings.Global__Add_documents_to_the_intercoder_agreement_analysis.UiString();
                }
            }
        }

        internal void Accept(IExtendedModelVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}

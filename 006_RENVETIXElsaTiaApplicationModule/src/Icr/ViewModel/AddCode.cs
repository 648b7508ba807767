/*
 * Backs the button that adds codes to a semantic domain. Its command is enabled only while the
 * domain still has available tags. When run, it asks the user to pick tags through the main
 * model's InteractionProvider and then adds them to the model. Each change in the command's
 * enabled state raises a property change for AddCodeToolTip, so the tooltip switches between the
 * add hint and the "all included" message along with the button.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public sealed class AddCode : CodeBase, IAddItem
    {
        public System.Windows.Input.ICommand AddCodesCommand { get; }

        public AddCode(SemanticDomain semanticDomain)
            : base(semanticDomain)
        {
            // Binds CanAddCode and AddCodes_Execute into one command built from the domain's
            // AvailableTags collection.
            AddCodesCommand = SemanticDomain.AvailableTags.CreateCollectionObserverCommand(CanAddCode, AddCodes_Execute);
            AddCodesCommand.CanExecuteChanged += (s, e) => OnPropertyChanged(nameof(AddCodeToolTip));
        }

        private void CanAddCode(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = SemanticDomain.AvailableTags.Count > 0;
        }

        private void AddCodes_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // The count is checked again here because the command can be run directly without
            // first asking whether it can execute.
            if (SemanticDomain.AvailableTags.Count == 0)
                return;

            // The parameter is taken as the element that was clicked, and the dialog is placed
            // from it; a parameter that is not a FrameworkElement becomes null.
            var element = e.Parameter as System.Windows.FrameworkElement;
            var selectedTags =
                SemanticDomain.Document.MainModel.InteractionProvider.AskCodes(SemanticDomain.AvailableTags, element);

            // A null selection means the dialog gave no result, so nothing is added.
            if (selectedTags is null)
                return;

            // Code definitions are created first, and the tags they return are what AddCodes
            // receives, not the raw selection.
            var codeTags = SemanticDomain.Document.MainModel.AddCodeDefinitions(SemanticDomain.Definition, selectedTags);
            SemanticDomain.Document.MainModel.AddCodes(SemanticDomain, codeTags);
        }

        public UiString AddCodeToolTip
        {
            get
            {
                if (SemanticDomain.AvailableTags.Count == 0)
                    return UiStrings.Global__All_available_codes_are_already_included.UiString();

                return UiStrings.Global__Add_codes_to_the_semantic_domain.UiString();
            }
        }

        /// <summary>
        /// Unlike AddCodeToolTip, this depends on AvailableTagGroups, and the command's state
        /// change does not refresh it.
        /// </summary>
        public UiString AddCodeGroupToolTip
        {
            get
            {
                if (SemanticDomain.AvailableTagGroups.Count == 0)
                    return UiStrings.AddCode__All_available_code_groups_are_already_included.UiString();
                else
                    return UiStrings.AddCode__Add_some_code_groups_to_the_code_list.UiString();
            }
        }

        /// <summary>
        /// Double dispatch, so the visitor runs the Visit overload for AddCode.
        /// </summary>
        internal void Accept(Visiting.IExtendedModelVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}

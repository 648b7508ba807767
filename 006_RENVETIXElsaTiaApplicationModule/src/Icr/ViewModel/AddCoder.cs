/*
 * Backs the button that adds coders to the analysis, following the same pattern as AddCode but
 * working on the main model's AvailableCoderUsers. The command is enabled while that collection is
 * non-empty. When run, it asks for users through the InteractionProvider and passes any selection
 * to AddCoders. Each change in the command's state refreshes AddCoderToolTip.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public sealed class AddCoder : CoderBase, IAddItem
    {
        public System.Windows.Input.ICommand AddUsersCommand { get; }

        public AddCoder(Main mainModel)
            : base(mainModel)
        {
            AddUsersCommand = MainModel.AvailableCoderUsers.CreateCollectionObserverCommand(CanAddUser, AddUsers_Execute);
            AddUsersCommand.CanExecuteChanged += (s, e) => OnPropertyChanged(nameof(AddCoderToolTip));
        }

        private void CanAddUser(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = MainModel.AvailableCoderUsers.Count > 0;
        }

        private void AddUsers_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // Guards direct execution when no coder users are left.
            if (MainModel.AvailableCoderUsers.Count == 0)
                return;

            // The clicked element anchors the user dialog; if the parameter is not a
            // FrameworkElement, this is null.
            var element = e.Parameter as System.Windows.FrameworkElement;

            var selectedUsers = MainModel.InteractionProvider.AskUsers(MainModel.AvailableCoderUsers, element);

            // Null from AskUsers means the dialog produced no result, so no coders are added.
            if (selectedUsers is null)
                return;

            MainModel.AddCoders(selectedUsers);
        }

        public UiString AddCoderToolTip
        {
            get
            {
                if (MainModel.AvailableCoderUsers.Count == 0)
                    return UiStrings.Global__All_coders_are_already_included.UiString();

                return UiStrings.Global__Add_specific_coders_to_the_analysis.UiString();
            }
        }

        /// <summary>
        /// Lets the visitor select its overload for AddCoder.
        /// </summary>
        internal void Accept(Visiting.IExtendedModelVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}

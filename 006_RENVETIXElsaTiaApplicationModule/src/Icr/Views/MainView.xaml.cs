/*
 * Primary view of the intercoder agreement module. It creates the Main view model once the primary
 * client is initialised and passes itself in as the view model's interaction provider. As that
 * provider, it shows modal pickers for users, documents and codes, each placed just below the
 * clicked button. It also supplies the window-open option setting, the remembered window position
 * setting, quick-access templates and the help topic.
 */
using System.Collections.Generic;
using System.Windows;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using ViewModel = RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views
{
    public partial class MainView : PrimaryContentControl, IRemembersLastWindowPosition, ViewModel.IInteractionProvider, IItemWithHelp
    {
        /// <summary>
        /// Application-wide integer setting, keyed by a fixed GUID, that holds the stored
        /// WindowOpenOption.
        /// </summary>
        public static readonly ApplicationSetting<int> OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition("{37F7E107-77B3-4825-BA5C-CF8771DEECAF}".NlsNeutral().ToGuid()));
        /// <summary>
        /// Per-user, per-project dictionary setting that IRemembersLastWindowPosition exposes for
        /// saving the window position.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition("{7B6A04C4-5005-4DCD-82C7-C9CDA6DD1427}".NlsNeutral().ToGuid()));

        static MainView()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MainView), new FrameworkPropertyMetadata(typeof(MainView)));
        }

        public MainView(ProjectUiSession session)
            : base(session)
        {
            // The view starts without a data context; it gets its view model in
            // OnPrimaryClientInitialize.
            DataContext = null;
            InitializeComponent();
        }

        protected override void OnPrimaryClientInitialize(PrimaryItem primaryItem)
        {
            base.OnPrimaryClientInitialize(primaryItem);

            if (Session is not null)
            {
                // Passing this gives the view model access to the dialog methods of
                // IInteractionProvider below; with no session, the DataContext stays null.
                DataContext = new ViewModel.Main(Session, this);
            }
        }

        public WindowOpenOption GetWindowOpenOption()
        {
            // The stored integer is cast to WindowOpenOption; when nothing is stored,
            // ReplaceCurrent is the default.
            if (Session.ApplicationSession.HasSetting(OpenOptionSetting))
            {
                return (WindowOpenOption)Session.ApplicationSession.GetSetting(OpenOptionSetting);
            }
            return WindowOpenOption.ReplaceCurrent;
        }

        protected override void InstallQuickAccess()
        {
            base.InstallQuickAccess();
            StandardQuickAccessTemplates = new ApplicationModules.Common.StandardQuickAccessTemplates(Session);
        }

        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting
        {
            get { return LastWindowPosition; }
        }

        IBasicUiService ViewModel.IInteractionProvider.UiService
        {
            get { return UiService; }
        }

        List<User> ViewModel.IInteractionProvider.AskUsers(IEnumerable<User> availableUsers, FrameworkElement button)
        {
            // Screen coordinates of the button's top-left corner, moved down by its height so the
            // dialog opens under the button. A null button throws here.
            Point point = button.PointToScreen(new Point());
            point.Offset(0, button.ActualHeight);

            var buttonsModel = new ButtonsViewModel(new ButtonsConfiguration()
            {
                IsModal = true,
                ButtonsType = MessageButtons.OKCancel,
                OKButtonContent = UiStrings.Global__Add_Coders.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString(),
            });

            var view = new AddUserDialog(UiService, availableUsers);
            var title = UiStrings.Global__Add_Coders.UiString();

            var dlg = AtlasDialog.ModalDialog(view, title, buttonsModel);

            // When ShowDialog yields no value, null is returned, which AddCoder reads as "add
            // nothing".
            if (!UiService.ShowDialog(dlg, point).HasValue)
                return null;

            // Returns the dialog's own SelectedUsers list rather than a copy.
            return view.SelectedUsers;
        }

        List<Document> ViewModel.IInteractionProvider.AskDocuments(IEnumerable<Document> availableDocuments, FrameworkElement button)
        {
            Point point = button.PointToScreen(new Point());
            point.Offset(0, button.ActualHeight);

            var buttonsModel = new ButtonsViewModel(new ButtonsConfiguration()
            {
                IsModal = true,
                ButtonsType = MessageButtons.OKCancel,
                OKButtonContent = UiStrings.Global__Add_Documents.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString(),
            });

            var view = new AddDocumentDialog(UiService, availableDocuments);
            var title = UiStrings.Global__Add_Documents.UiString();

            var dlg = AtlasDialog.ModalDialog(view, title, buttonsModel);

            if (!UiService.ShowDialog(dlg, point).HasValue)
                return null;

            // The collection expression copies the selection into a new List<Document>.
            return [.. view.SelectedDocuments];
        }

        List<Tag> ViewModel.IInteractionProvider.AskCodes(IEnumerable<Tag> availableTags, FrameworkElement button)
        {
            Point point = button.PointToScreen(new Point());
            point.Offset(0, button.ActualHeight);

            // The code dialog also needs the project session, unlike the user and document
            // dialogs.
            var session = Session;

            var buttonsModel = new ButtonsViewModel(new ButtonsConfiguration()
            {
                IsModal = true,
                ButtonsType = MessageButtons.OKCancel,
                OKButtonContent = UiStrings.Global__Add_Codes.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString(),
            });

            var view = new AddCodeDialog(session, UiService, availableTags);
            var title = UiStrings.Global__Add_Codes.UiString();

            var dlg = AtlasDialog.ModalDialog(view, title, buttonsModel);

            if (!UiService.ShowDialog(dlg, point).HasValue)
                return null;

            // Copies the selected tags into a new list; AddCode treats a null return as a
            // cancelled dialog.
            return [.. view.SelectedTags];
        }

        string IItemWithHelp.GetHelpTopic()
        {
            return HelpIdHelper.IntercoderAgreementId;
        }
    }
}

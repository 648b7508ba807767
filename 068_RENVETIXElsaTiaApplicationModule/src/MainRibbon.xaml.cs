/*
 * Code-behind for the main ribbon, routing each ribbon command to a browser, manager service or
 * dialog for the current project session. Every CanExecute handler shown defers to IsSessionValid,
 * so these commands stay disabled until the session is opened and has a current library and a
 * project. Execute handlers pass the same Session to BrowserHelper or to a static manager service,
 * which does the actual work. The ribbon also exposes dependency properties for XAML binding: two
 * commands that toggle every text-search scope flag on or off, the text-search configuration they
 * edit, and a quick-access icon taken from the current color theme.
 */
#region Using Directives

using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Users;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.Services;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    /// <summary>
    ///  Contains the code behind the main ribbon
    /// </summary>
    public partial class MainRibbon : Ribbon
    {
        #region Private Variables

        /// <summary>
        /// ICollectionView for handling undo/redo states
        /// </summary>
        private readonly ICollectionView XCV;


  #endregion

        #region Navigators Event Handling

        /// <summary>
        /// Enables the documents browser command only while the session passes IsSessionValid; each
        /// CanExecute handler in this file uses the same check, so disabling one feature for a
        /// missing project disables all of them together.
        /// </summary>
        private void NavDocuments_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        /// <summary>
        /// Opens the documents browser for this session; the "New" variant below differs only by
        /// passing true as the second argument.
        /// </summary>
        private void NavDocuments_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            BrowserHelper.OpenDocumentsBrowser(Session);
        }


        /// <summary>
        /// Same session gate as every other CanExecute handler; the Codes, NetworkViews, Memos and
        /// Quotations pairs below repeat this pattern of a plain call and a call with true.
        /// </summary>
        private void NavDocumentsNew_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void NavDocumentsNew_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            BrowserHelper.OpenDocumentsBrowser(Session, true);
        }


        private void NavCodes_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void NavCodes_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            BrowserHelper.OpenCodesBrowser(Session);
        }


        private void NavCodesNew_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void NavCodesNew_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            BrowserHelper.OpenCodesBrowser(Session, true);
        }


        private void NavNetworkViews_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void NavNetworkViews_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            BrowserHelper.OpenNetworkViewsBrowser(Session);
        }


        private void NavNetworkViewsNew_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void NavNetworkViewsNew_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            BrowserHelper.OpenNetworkViewsBrowser(Session, true);
        }


        private void NavMemos_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void NavMemos_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            BrowserHelper.OpenMemosBrowser(Session);
        }


        private void NavMemosNew_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void NavMemosNew_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            BrowserHelper.OpenMemosBrowser(Session, true);
        }


        private void NavQuotations_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void NavQuotations_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            BrowserHelper.OpenQuotationsBrowser(Session);
        }


        private void NavQuotationsNew_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void NavQuotationsNew_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            BrowserHelper.OpenQuotationsBrowser(Session, true);
        }


        private void NavObjectExplorer_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        /// <summary>
        /// Opens the project explorer browser, which is what the object explorer ribbon entry is
        /// wired to.
        /// </summary>
        private void NavObjectExplorer_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            BrowserHelper.OpenProjectExplorerBrowser( Session );
        }


        private void NavCooccurrenceExplorer_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void NavCooccurrenceExplorer_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            BrowserHelper.OpenCooccurrenceExplorerBrowser( Session );
        }

        #endregion

        #region Managers Event Handling

        /// <summary>
        /// Manager commands use the same validity rule as the navigators, so the rule only needs
        /// changing in IsSessionValid.
        /// </summary>
        private void OpenDocumentsManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        /// <summary>
        /// Each manager handler hands the session to a static service's Execute; the service
        /// decides how the manager window is created and shown.
        /// </summary>
        private void OpenDocumentsManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenDocumentsManagerService.Execute(Session);
        }


        private void OpenTagsManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void OpenTagsManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenTagsManagerService.Execute(Session);
        }


        private void OpenMemosManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void OpenMemosManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenMemosManagerService.Execute(Session);
        }


        private void OpenLinkManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void OpenLinkManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenLinksManagerService.Execute(Session);
        }


        private void OpenQuotationManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void OpenQuotationManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenQuotationsManagerService.Execute(Session);
        }


        private void OpenNetworkViewsManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void OpenNetworkViewsManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenNetworkViewsManagerService.Execute(Session);
        }


        private void OpenRelationTypeEditor_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void OpenRelationTypeEditor_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
          // Unlike the other managers, the relation type manager receives its caption and icon
          // path explicitly; the caption is localized through UiString, while the icon path is
          // marked as a culture-neutral resource key.
          OpenRelationTypeManagerService.Execute( Session, new OpenRelationTypeManagerService.Parameters
          {
              Caption = UiStrings.Global__Relation_Manager.UiString(),
              IconPath = @"UI/Commands/Links/RelationManager".NlsNeutral()
          } );
        }


        private void OpenUsersManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        private void OpenUsersManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenUserManagerService.Execute(Session);
        }


        private void SwitchUsersManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }


        /// <summary>
        /// Shows the switch-user dialog modally, with OK labeled as "Switch User", inside the main
        /// window's UI service.
        /// </summary>
        private void SwitchUsersManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            // The dialog and its client are built from the same session, so the client acts on the
            // user of this session.
            var oSwitchUserDialog = new SwitchUserDialog(new SwitchCurrentUserDialogClient(Session), Session);
            var oUiService        = Session.MainWindow?.UiService;
            // Without a main window or UI service there is nowhere to host the modal dialog, so
            // the command returns silently and the dialog built above is discarded.
            if(oUiService == null)
                return;
            // IsModal and OKCancel make the dialog block input to the main window until the user
            // confirms or cancels.
            var oButtonsConfiguration = new ButtonsConfiguration
                                        {
                                            IsModal = true,
                                            ButtonsType = MessageButtons.OKCancel,
                                            OKButtonContent = UiStrings.Global__Switch_User,
                                            CancelButtonContent = UiStrings.Global__Cancel
                                        };
            // The buttons view model becomes the data context for the dialog's button bar,
            // carrying the configuration above.
            var oButtonsDataContext = new ButtonsViewModel(oButtonsConfiguration);
            var oDialogTitle = UiStrings.Global__Switch_Current_User.UiString();
            // AtlasDialog wraps the switch-user control, the localized title and the buttons into
            // one window; it is only shown by the ShowDialog call that follows.
            var oWindow = AtlasDialog.ModalDialog(oSwitchUserDialog, oDialogTitle, oButtonsDataContext);
            oUiService.ShowDialog(oWindow);
        }

        #endregion

        #region Creators and Configurators

        /// <summary>
        /// Group manager commands below share the same session gate and simply forward the session
        /// to their group manager service.
        /// </summary>
        private void OpenDocumentGroupsManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        private void OpenDocumentGroupsManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenDocumentGroupsManagerService.Execute( Session );
        }

        private void OpenTagGroupsManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        private void OpenTagGroupsManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenTagGroupsManagerService.Execute( Session );
        }

        private void OpenMemoGroupsManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        private void OpenMemoGroupsManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenMemoGroupsManagerService.Execute( Session );
        }

        private void OpenNetworkViewGroupsManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        private void OpenNetworkViewGroupsManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenNetworkViewGroupsManagerService.Execute(Session);
        }

        #endregion

        #region Ribbon Validity

        /// <summary>
        /// Central enablement rule for all ribbon commands: the session must exist, be in the
        /// opened state, and have both a current library and a project.
        /// </summary>
        protected bool IsSessionValid()
        {
            // Short-circuit order matters: Session is null-checked first because the designer
            // constructor leaves it unset, and e.g. an opened session whose Project is still null
            // yields false.
            return Session != null && Session.State == SessionState.opened
                && Session.CurrentLibrary != null && Session.Project != null;
        }
        #endregion

        /// <summary>
        /// Get-only, assigned only by the session constructor; it stays null when the designer
        /// constructor is used.
        /// </summary>
        public ProjectUiSession Session { get; }

      /// <summary>
      /// With no session, IsSessionValid returns false here, so every session-gated command appears
      /// disabled in the designer.
      /// </summary>
      public MainRibbon()
        {
            // This is for the Designer
            CreateCommands();
            // Commands and the icon are assigned before InitializeComponent, so they already hold
            // values when the XAML markup loads and binds to them.
            LoadQuickAccessIcons();
            InitializeComponent();
        }
        /// <summary>
        /// Runtime constructor; the session is required and stored before any command setup so
        /// CanExecute handlers can query it.
        /// </summary>
        public MainRibbon(ProjectUiSession session)
        {
            // Rejects a null session up front, keeping Session non-null for every instance created
            // through this constructor.
            Contract.RequiresNotNull(session, "session");
            Session = session;

            // Attach is for handling undo
            XCV = System.Windows.Data.CollectionViewSource.GetDefaultView(session.UndoRedoManager.UndoStack);

            // Same setup order as the designer constructor: commands, then theme icon, then
            // markup.
            CreateCommands();
            LoadQuickAccessIcons();
            InitializeComponent();
        }

        /// <summary>
        /// Reads the quick-access icon from the theme active at construction time; a later theme
        /// change is not picked up by this call.
        /// </summary>
        private void LoadQuickAccessIcons()
        {
            QuickAccessManagerIcon = ColorThemeManager.Current.QuickAccessManagerIcon;
        }

        /// <summary>
        /// Registered as dependency properties so XAML can bind to the scope commands; both default
        /// to null until CreateCommands assigns them.
        /// </summary>
        public static readonly DependencyProperty SetScopeToAllCommandProperty = DependencyProperty.Register(
            "SetScopeToAllCommand", typeof( GenericCommand ), typeof( MainRibbon ), new PropertyMetadata( default( GenericCommand ) ) );

        public static readonly DependencyProperty SetScopeToNoneCommandProperty = DependencyProperty.Register(
            "SetScopeToNoneCommand", typeof( GenericCommand ), typeof( MainRibbon ), new PropertyMetadata( default( GenericCommand ) ) );

        /// <summary>
        /// Turns on all eleven scope flags of the bound text-search configuration, so a search
        /// covers every entity kind listed; it requires MainTextSearchConfiguration to have been
        /// set, since that property defaults to null.
        /// </summary>
        private void SetScopeToAll_Execute() {
            MainTextSearchConfiguration.Documents = true;
            MainTextSearchConfiguration.DocumentGroups = true;
            MainTextSearchConfiguration.Memos = true;
            MainTextSearchConfiguration.MemoGroups = true;
            MainTextSearchConfiguration.Tags = true;
            MainTextSearchConfiguration.TagGroups = true;
            MainTextSearchConfiguration.Quotations = true;
            MainTextSearchConfiguration.NetworkViews = true;
            MainTextSearchConfiguration.CodeLinks = true;
            MainTextSearchConfiguration.HyperLinks = true;
            MainTextSearchConfiguration.NetworkViewGroups = true;
        }

        /// <summary>
        /// Mirror of SetScopeToAll_Execute, clearing the same eleven flags; any new scope flag has
        /// to be added to both methods to keep them symmetric.
        /// </summary>
        private void SetScopeToNone_Execute() {
            MainTextSearchConfiguration.Documents = false;
            MainTextSearchConfiguration.DocumentGroups = false;
            MainTextSearchConfiguration.Memos = false;
            MainTextSearchConfiguration.MemoGroups = false;
            MainTextSearchConfiguration.Tags = false;
            MainTextSearchConfiguration.TagGroups = false;
            MainTextSearchConfiguration.Quotations = false;
            MainTextSearchConfiguration.NetworkViews = false;
            MainTextSearchConfiguration.CodeLinks = false;
            MainTextSearchConfiguration.HyperLinks = false;
            MainTextSearchConfiguration.NetworkViewGroups = false;
        }

        /// <summary>
        /// CLR wrapper over the dependency property; reading and writing go through GetValue and
        /// SetValue so bindings and property change notifications keep working.
        /// </summary>
        public GenericCommand SetScopeToAllCommand {
            get { return (GenericCommand)GetValue( SetScopeToAllCommandProperty ); }
            set { SetValue( SetScopeToAllCommandProperty, value ); }
        }

        public GenericCommand SetScopeToNoneCommand {
            get { return (GenericCommand)GetValue(SetScopeToNoneCommandProperty ); }
            set { SetValue(SetScopeToNoneCommandProperty, value ); }
        }

        /// <summary>
        /// Wraps the two scope methods in GenericCommand instances; both constructors call this, so
        /// the commands exist even in the designer.
        /// </summary>
        private void CreateCommands() {
            SetScopeToAllCommand = new GenericCommand(SetScopeToAll_Execute);
            SetScopeToNoneCommand = new GenericCommand(SetScopeToNone_Execute);
        }

        //  //  //  //  //
        // TEXT SEARCH  //
        //    V   V   V    //

        public static readonly DependencyProperty MainTextSearchConfigurationProperty = DependencyProperty.Register(
            "MainTextSearchConfiguration", typeof( TextSearchConfiguration ), typeof( MainRibbon ), new PropertyMetadata( default( TextSearchConfiguration ) ) );

        /// <summary>
        /// Holds the theme's quick-access manager icon for binding in the ribbon markup; it is set
        /// once by LoadQuickAccessIcons.
        /// </summary>
        public static readonly DependencyProperty QuickAccessManagerIconProperty = DependencyProperty.Register(
            "QuickAccessManagerIcon", typeof( BitmapSource ), typeof( MainRibbon ), new PropertyMetadata( default( BitmapSource ) ) );

        /// <summary>
        /// The configuration object whose scope flags the two scope commands change; it is not
        /// created in this class, so it must be supplied through binding or assignment.
        /// </summary>
        public TextSearchConfiguration MainTextSearchConfiguration {
            get { return (TextSearchConfiguration)GetValue( MainTextSearchConfigurationProperty ); }
            set { SetValue( MainTextSearchConfigurationProperty, value ); }
        }

        /// <summary>
        /// Wrapper over QuickAccessManagerIconProperty, read by the ribbon markup and written by
        /// LoadQuickAccessIcons.
        /// </summary>
        public BitmapSource QuickAccessManagerIcon {
            get { return (BitmapSource)GetValue( QuickAccessManagerIconProperty ); }
            set { SetValue( QuickAccessManagerIconProperty, value ); }
        }

    }
}

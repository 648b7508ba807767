using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Tags;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Tags;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.Services;
using Ribbon = RENVETIX.ElsaTia.UI.Ribbons.Ribbon;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    public partial class FloatingWindowRibbon : Ribbon
    {
        // The default view of the undo stack
        private ICollectionView XCV;
        // The project session
        public ProjectUiSession Session
        {
            // Stays null when the parameterless constructor is used, so every command is then
            // disabled by IsSessionValid.
            get;
            private set;
        }
        public IUiServiceHost UiServiceHost
        {
            get; private set;
        }

        /// <summary>
        /// Prefers the host's service; falls back to the main window's service only when no host
        /// was given. The fallback reads MainWindow without a null check.
        /// </summary>
        public IUiService UiService => this.UiServiceHost?.UiService ?? this.Session?.MainWindow.UiService;

        public FloatingWindowRibbon()
        {
            // The command must exist before InitializeComponent so that XAML bindings to
            // CreateFreeCodeCommand find a value.
            CreateCommands();
            InitializeComponent();
        }

        public FloatingWindowRibbon(ProjectUiSession session,IUiServiceHost uiServiceHost)
        {
            Contract.RequiresNotNull(session, "session");

            Session = session;
            this.UiServiceHost = uiServiceHost;
            // The view is taken only when a session is supplied; the parameterless constructor
            // leaves it null.
            XCV = CollectionViewSource.GetDefaultView(Session.UndoRedoManager.UndoStack);
            
            // As in the parameterless constructor, the commands are created before the XAML loads.
            CreateCommands();
            InitializeComponent();
        }
      private void CreateCommands()
      {     CreateFreeCodeCommand = new GenericCommand(CreateFreeCode_Execute);  }

      public GenericCommand CreateFreeCodeCommand { get { return (GenericCommand)GetValue(CreateFreeCodeCommandProperty); } set { SetValue(CreateFreeCodeCommandProperty, value); } }
      /// <summary>
      /// Declared as a dependency property so the ribbon's XAML can bind its button to the command
      /// instance.
      /// </summary>
      public static readonly DependencyProperty CreateFreeCodeCommandProperty = DependencyProperty.Register("CreateFreeCodeCommand", typeof(GenericCommand), typeof(FloatingWindowRibbon), new PropertyMetadata(null));

      private void CreateFreeCode_Execute()
      {
        // Looks up the codes manager before the codes are created, so the later check reflects
        // whether it was already open.
        var tagManager = Session.MainWindow?.PrimaryContent?.Items?.FirstOrDefault(pi => pi.Content is TagsManager);
        // Creation goes through the free-codes prompt, and the result is used only to reveal the
        // new codes.
        var tags = TagHelper.CreateCodes(Session, UiService, (vs, parent) => CreateFreeCodesDialog.PromptCodes(UiService, vs, parent));

        // Reveals the new codes only when the codes manager is open and active and at least one
        // code was created; a cancelled prompt skips this.
        if (tagManager != null && tagManager.IsActive && tags.Any())
        {
          // The codes are copied to a list so the service receives a fixed set rather than a lazy
          // sequence.
          var param = new ShowTagInTagManagerService.Parameters { Tags = tags.ToList() };
          ShowTagInTagManagerService.Execute(Session, param);
        }
      }

        /// <summary>
        /// Shared enable rule for every manager button: the session must be connected and have both
        /// a library and a project.
        /// </summary>
        protected bool IsSessionValid()
        {
            return (Session != null && Session.State == Model.Core.SessionState.Connected
                && Session.CurrentLibrary != null && Session.Project != null);
        }
        
        #region Document Manager

        // This command is bound on the open document button in the ribbon
        private void OpenDocumentsManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        // This command is bound on the open document button in the ribbon
        private void OpenDocumentsManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenDocumentsManagerService.Execute(Session);
        }
        #endregion Document Manager

        #region Tags Manager

        // This command is bound on the open tags manager button in the ribbon
        private void OpenTagsManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        // This command is bound on the open tags manager button in the ribbon
        private void OpenTagsManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenTagsManagerService.Execute(Session);
        }
        #endregion Tags Manager
       #region Memos Manager

        // This command is bound on the open memos manager button in the ribbon
        private void OpenMemosManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        // This command is bound on the open memos manager button in the ribbon
        private void OpenMemosManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenMemosManagerService.Execute(Session);
        }
        #endregion Memos Manager

        #region Link Manager

        // This command is bound on the open link manager button in the ribbon
        private void OpenLinkManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        // This command is bound on the open link manager button in the ribbon
        private void OpenLinkManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenLinksManagerService.Execute(Session);
        }
        #endregion Link Manager

        #region Quotation Manager

        // This command is bound on the open quotation manager button in the ribbon
        private void OpenQuotationManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        // This command is bound on the open quotation manager button in the ribbon
        private void OpenQuotationManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenQuotationsManagerService.Execute(Session);
        }
        #endregion Quotation Manager

        #region NetworkViews Manager

        // This command is bound on the open network views manager button in the ribbon
        private void OpenNetworkViewsManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        // This command is bound on the open network views manager button in the ribbon
        private void OpenNetworkViewsManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenNetworkViewsManagerService.Execute(Session);
        }
        #endregion NetworkViews Manager

        #region Document Groups Manager

        // This command is bound on the open document groups manager button in the ribbon
        private void OpenDocumentGroupsManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        // This command is bound on the open document groups manager button in the ribbon
        private void OpenDocumentGroupsManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenDocumentGroupsManagerService.Execute(Session);
        }
        #endregion Document Groups Manager

        #region Tag Groups Manager

        // This command is bound on the open tag groups manager button in the ribbon
        private void OpenTagGroupsManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        // This command is bound on the open tag groups manager button in the ribbon
        private void OpenTagGroupsManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenTagGroupsManagerService.Execute(Session);
        }
        #endregion Tag Groups Manager

        #region Memo Groups Manager

        // This command is bound on the open memo groups manager button in the ribbon
        private void OpenMemoGroupsManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        // This command is bound on the open memo groups manager button in the ribbon
        private void OpenMemoGroupsManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenMemoGroupsManagerService.Execute(Session);
        }
        #endregion Memo Groups Manager

        #region NetworkView Groups Manager

        // This command is bound on the open network view groups manager button in the ribbon
        private void OpenNetworkViewGroupsManager_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = IsSessionValid();
        }

        // This command is bound on the open network view groups manager button in the ribbon
        private void OpenNetworkViewGroupsManager_Executed(object sender, GenericCommand.ExecuteEventArgs e)
        {
            OpenNetworkViewGroupsManagerService.Execute(Session);
        }
        #endregion NetworkView Groups Manager      
    }
}

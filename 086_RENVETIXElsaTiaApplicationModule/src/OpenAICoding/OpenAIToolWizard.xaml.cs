/*
 * Hosts the AI coding wizard in a floating window and forwards its work to an
 * OpenAIToolWizardViewModel built from the configuration. The view model gets its UI services only
 * after the main windows are initialized. Other parts of the tool drive it through the
 * IOpenAIToolUiService members here, which reload the selection page, start the workflow or raise
 * the window. Closing, closed and the help topic are passed to the view model whenever it is the
 * data context.
 */
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    public partial class OpenAIToolWizard : FloatingWindowContent, IRemembersLastWindowPosition, IItemWithHelp, IOpenAIToolUiService
    {
        public OpenAIToolWizard(OpenAIToolConfiguration configuration) : base(configuration.ProjectUiSession)
        {
            InitializeComponent();
            DataContext = new OpenAIToolWizardViewModel(configuration);
        }

        protected override void MainWindowsInitialized()
        {
            if (DataContext is OpenAIToolWizardViewModel vm)
            {
                // UiService is handed over here rather than in the constructor.
                // IsWizardInitialized is set only after both services are assigned, so the view
                // model already has them when the flag turns true.
                vm.UiService = UiService;
                vm.OpenAIToolUiService = this;
                vm.IsWizardInitialized = true;
            }
        }

        public void ReloadCurrentPage(List<Document> documents, List<DocumentGroup> documentGroups, List<Tag> codes, List<TagGroup> codeGroups, List<Folder> folders, AISourceMode selectMode)
        {
            if (DataContext is OpenAIToolWizardViewModel vm)
                vm.UpdateSelectionPage(documents, documentGroups, codes, codeGroups, folders, selectMode);
        }

        public void ActivateWindow()
        {
            MainWindow?.ActivateWindow();
        }

        public void StartWorkflow()
        {
            if (DataContext is OpenAIToolWizardViewModel vm)
                vm.StartWorkflow();
        }

        public void BringToFront()
        {
            BringToTop();
        }

        public override void OnClosed()
        {
            if (DataContext is not OpenAIToolWizardViewModel vm)
                return;
            vm.OnClosed();
        }

        public override bool OnClosing()
        {
            // Without the wizard view model there is nothing to ask, so true is returned at once.
            // Otherwise the view model's answer is passed on unchanged.
            if (DataContext is not OpenAIToolWizardViewModel vm)
                return true;
            return vm.OnClosing();
        }

        #region IRemembersLastPosition

        /// <summary>
        /// Static, so every wizard instance reads and writes the same remembered window position
        /// under this setting definition.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new(new SimpleValueDictionarySettingDefinition(new Guid("{AA7D3C2F-BF0C-41FC-95D9-0600860EDE12}".NlsNeutral())));
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        #endregion

        #region IItemWithHelp

        string IItemWithHelp.GetHelpTopic()
        {
            if (DataContext is OpenAIToolWizardViewModel vm)
                return vm.Configuration.HelpId;

            return HelpIdHelper.AICodingPageId;
        }

        #endregion
    }
}

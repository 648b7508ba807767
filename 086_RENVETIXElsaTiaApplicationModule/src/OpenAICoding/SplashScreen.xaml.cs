/*
 * View model for the introductory page of the AI coding tool. It copies the selected documents and
 * groups from the configuration, replacing null with empty lists, and reads the stored
 * don't-show-again flag. Its three commands are held in dependency properties for binding. One
 * writes the flag back to the application setting, one navigates forward and one closes; the last
 * two act through the base page view model.
 */
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Settings;
using System;
using System.Collections.Generic;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    public class SplashScreenViewModel : ViewModels.OpenAIBasePageViewModel
    {
        public SplashScreenViewModel(OpenAIToolConfiguration configuration) : base(configuration)
        {
            CreateCommands();
            // This is the only read of the stored value. Later changes to DontShowAgain store
            // nothing until DontShowAgainCommand runs.
            DontShowAgain = ApplicationUiSession.GetSetting<bool>(DontShowAgainSetting);
            SelectedDocuments = configuration.SelectedDocuments ?? new List<Document>();
            SelectedDocumentGroups = configuration.SelectedDocumentGroups ?? new List<DocumentGroup>();
        }

        /// <summary>
        /// Application boolean setting keyed by a fixed identifier. It is public and static, so it
        /// is reachable without an instance.
        /// </summary>
        public static readonly ApplicationSetting<bool> DontShowAgainSetting = new(new BooleanSettingDefinition(new Guid("{8050E163-2BC2-4B12-95F7-6D28A545CBEC}".NlsNeutral())));

        /// <summary>
        /// The commands are dependency properties of this view model, registered with no default.
        /// The view therefore sees the instances assigned in CreateCommands.
        /// </summary>
        public static readonly DependencyProperty DontShowAgainCommandProperty = DependencyProperty.Register("DontShowAgainCommand", typeof(UI.GenericCommand), typeof(SplashScreenViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty ContinueCommandProperty = DependencyProperty.Register("ContinueCommand", typeof(UI.GenericCommand), typeof(SplashScreenViewModel), new PropertyMetadata(null));
        public static readonly DependencyProperty CancelCommandProperty = DependencyProperty.Register("CancelCommand", typeof(UI.GenericCommand), typeof(SplashScreenViewModel), new PropertyMetadata(null));

        public List<Document> SelectedDocuments { get; private set; }

        public List<DocumentGroup> SelectedDocumentGroups { get; private set; }

        private void CreateCommands()
        {
            DontShowAgainCommand = new UI.GenericCommand(DontShowAgainCommand_Execute);
            ContinueCommand = new UI.GenericCommand(ContinueCommand_Execute);
            CancelCommand = new UI.GenericCommand(CancelCommand_Execute);
        }

        private bool _DontShowAgain;

        public bool DontShowAgain
        {
            get { return _DontShowAgain; }
            // Raises change notification on every set, even when the value is unchanged.
            set { _DontShowAgain = value; OnPropertyChanged(nameof(DontShowAgain)); }
        }

        public UI.GenericCommand DontShowAgainCommand
        {
            get { return (UI.GenericCommand)GetValue(DontShowAgainCommandProperty); }
            set { SetValue(DontShowAgainCommandProperty, value); }
        }
        private void DontShowAgainCommand_Execute()
        {
            // Stores whatever DontShowAgain holds at execution time, true or false.
            ApplicationUiSession.SetSetting<bool>(DontShowAgainSetting, DontShowAgain);
        }

        public UI.GenericCommand ContinueCommand
        {
            get { return (UI.GenericCommand)GetValue(ContinueCommandProperty); }
            set { SetValue(ContinueCommandProperty, value); }
        }
        private void ContinueCommand_Execute()
        {
            // Navigation itself is handled by the base page view model.
            ForwardNavigationTriggered();
        }

        public UI.GenericCommand CancelCommand
        {
            get { return (UI.GenericCommand)GetValue(CancelCommandProperty); }
            set { SetValue(CancelCommandProperty, value); }
        }
        private void CancelCommand_Execute()
        {
            CloseTriggered();
        }
    }
}

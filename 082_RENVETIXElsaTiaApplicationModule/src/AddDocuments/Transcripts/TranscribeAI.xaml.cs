/*
 * Hosts the AI transcription dialog content. It builds a TranscribeAIViewModel from the
 * configuration and icon, binds it, and after the control has loaded asks it to fetch the language
 * list and the remaining account time. The view model raises EnableDisableAcceptButton when the
 * terms checkbox or the remaining time changes. This control then enables the accept button only
 * when enough time is left and the terms are accepted.
 */
using Microsoft.Win32;
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.BusinessFramework;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia;
using RENVETIX.ElsaTia.BusinessFramework.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using NLog;
using NLog.Filters;
using System;
using System.Data.SqlTypes;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Resources;
using System.Windows.Threading;


namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
    /// <summary>
    /// Transcribe AI.
    /// </summary>
    public partial class TranscribeAI : BaseTranscriptImportDialogContent
    {
        TranscribeAIViewModel AIViewModel;

        /// <summary>
        /// Constructor
        /// </summary>
        public TranscribeAI(TranscriptImportConfiguration configuration, ImageSource source) : base(configuration)
        {
            AIViewModel = new TranscribeAIViewModel(configuration, source);
            ViewModel = AIViewModel;
            // Set the DataContext to TranscribeViewModel
            this.DataContext = ViewModel;

            InitializeComponent();

            this.Loaded += TranscribeAI_Loaded;
        }

        private async void TranscribeAI_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler is attached before the await because the RemainingTime setter raises
            // this event at the end of the load. Without a subscriber at that moment, the accept
            // button would keep its earlier state.
            AIViewModel.EnableDisableAcceptButton += ViewModel_EnableDisableAcceptButtonChanged;
            await AIViewModel.UpdateAvailableLanguagesAndTranscriptionSecondsAsync();
        }



        private void ViewModel_EnableDisableAcceptButtonChanged()
        {
            // Until RemainingTime has been set, IsEnoughTimeLeft is false from the view model
            // constructor, so the button stays disabled while the time request is pending.
            if (AIViewModel.IsEnoughTimeLeft == false)
            {
                EnableDisableAcceptButton(false);
            }
            else
            {
                EnableDisableAcceptButton(AIViewModel.AcceptTermsChecked);
            }
        }
    }
}

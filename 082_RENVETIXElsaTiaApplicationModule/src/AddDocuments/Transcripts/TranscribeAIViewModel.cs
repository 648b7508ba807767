/*
 * Drives the AI transcription dialog. It seeds its file and checkbox properties from the shared
 * TranscriptImportConfiguration, and its dependency-property callbacks write later checkbox and
 * language changes back into that configuration.
 * UpdateAvailableLanguagesAndTranscriptionSecondsAsync has to run once after construction to load
 * the languages and the account time. Its last step sets RemainingTime, whose setter compares that
 * time with the media Duration, fills the readable time texts and switches the enough and
 * not-enough flags. Both that setter and the terms checkbox raise EnableDisableAcceptButton so the
 * owning view can re-evaluate its accept button.
 */
using RENVETIX.ElsaTia.BusinessFramework.Multimedia;
using RENVETIX.ElsaTia.BusinessFramework.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
    /// <summary>
    /// Multimedia DependencyObject
    /// </summary>
    public class TranscribeAIViewModel : TranscribeViewModel
    {


        /// <summary>
        /// Duration of the Multimedia file convertation.
        /// </summary>
        public TimeSpan Duration { get; set; }

        /// <summary>
        /// Plain backing field for RemainingTime. RemainingTime raises no change notification, so
        /// the UI follows it only through the flags and texts its setter writes.
        /// </summary>
        TimeSpan _RemainingTime = TimeSpan.Zero;

        /// <summary>
        /// Constructor
        /// </summary>
        public TranscribeAIViewModel(TranscriptImportConfiguration configuration, ImageSource source) : base(configuration)
        {
            // Duration is read by the RemainingTime setter, so it is set here, before the
            // asynchronous load assigns RemainingTime.
            Duration = configuration.Duration;

            MultimediaFilePath = configuration.MultimediaFileName;
            // The full path stays in MultimediaFilePath and only the file-name part is shown. If
            // GetFileName throws, the value is shown as given.
            MultimediaFileName = SetMultimediaFileName(configuration.MultimediaFileName);
            // No handler is attached to EnableDisableAcceptButton yet, so this only syncs the
            // configuration. A false value equals the registered default, in which case no
            // callback runs at all.
            AcceptTermsChecked = configuration.TranscriptImportAccept;

            SpeakerDiarizationChecked = configuration.SpeakerDiarizationChecked;
            // The change callback finds the configuration already equal and writes nothing, so
            // SupportsCodeSpeaker is set directly. This replaces the extension-based value the
            // base constructor computed, tying speaker coding to diarization.
            SupportsCodeSpeaker = SpeakerDiarizationChecked;
            RemoveFillerWordsChecked = configuration.RemoveFillerWordsChecked;

            MultimediaDocumentIcon = source;

            // All three flags are registered with a default of true. Setting them explicitly means
            // that while the time request is pending, neither the enough-time nor the
            // not-enough-time state is shown, and the accept-button check reads IsEnoughTimeLeft
            // as false.
            IsEnoughTimeLeft = false;
            IsNotEnoughTimeLeft = false;
            IsAvailableTimePending = true;

            BuyMoreMinutesCommand = new GenericCommand(BuyMoreMinutes_Execute);
        }


        private string SetMultimediaFileName(string multimediaFilePath)
        {
            try
            {
                // A null path yields null here.
                return Path.GetFileName(multimediaFilePath);
            }
            catch (Exception)
            {
                return multimediaFilePath;
            }
        }



        /// <summary>
        /// AvailableLanguagesProperty
        /// </summary>
        public static readonly DependencyProperty AvailableLanguagesProperty = DependencyProperty.Register(
            "AvailableLanguages", typeof(List<TranscriptionLanguage>), typeof(TranscribeAIViewModel),
            new PropertyMetadata());

        /// <summary>
        /// All the actually available languages.
        /// </summary>
        public List<TranscriptionLanguage> AvailableLanguages
        {
            get { return (List<TranscriptionLanguage>)GetValue(AvailableLanguagesProperty); }
            set { SetValue(AvailableLanguagesProperty, value); }
        }


        /// <summary>
        /// SelectedLanguageProperty
        /// </summary>
        public static readonly DependencyProperty SelectedLanguageProperty = DependencyProperty.Register(
            "SelectedLanguage", typeof(TranscriptionLanguage), typeof(TranscribeAIViewModel),
            new PropertyMetadata(default, SelectedLanguage_Changed));

        /// <summary>
        /// Selected_Language_Property
        /// </summary>
        public TranscriptionLanguage SelectedLanguage
        {
            get { return (TranscriptionLanguage)GetValue(SelectedLanguageProperty); }
            set { SetValue(SelectedLanguageProperty, value); }
        }
        private static void SelectedLanguage_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TranscribeAIViewModel)d).SelectedLanguage_Changed();
        }
        private void SelectedLanguage_Changed()
        {
            // Dereferences SelectedLanguage. SetDisplayLangages always assigns a non-null entry,
            // since its list holds at least the auto-detect item. Choosing that item stores its
            // empty code in the configuration.
            if (Configuration.TranscriptionLanguage != SelectedLanguage.LanguageCode)
            {               
                Configuration.TranscriptionLanguage = SelectedLanguage.LanguageCode;
            }
        }


        /// <summary>
        /// MultimediaDocumentIconProperty
        /// </summary>
        public static readonly DependencyProperty MultimediaDocumentIconProperty = DependencyProperty.Register(
            "MultimediaDocumentIcon", typeof(ImageSource), typeof(TranscribeAIViewModel),
            new PropertyMetadata(null));

        /// <summary>
        /// Icon of the multimedia file.
        /// </summary>
        public ImageSource MultimediaDocumentIcon
        {
            get { return (ImageSource)GetValue(MultimediaDocumentIconProperty); }
            set { SetValue(MultimediaDocumentIconProperty, value); }
        }


        /// <summary>
        /// MultimediaFileNameProperty
        /// </summary>
        public static readonly DependencyProperty MultimediaFileNameProperty = DependencyProperty.Register(
            "MultimediaFileName", typeof(string), typeof(TranscribeAIViewModel),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// NAme of hte multimedia file.
        /// </summary>
        public string MultimediaFileName
        {
            get { return (string)GetValue(MultimediaFileNameProperty); }
            set { SetValue(MultimediaFileNameProperty, value); }
        }


        /// <summary>
        /// MultimediaFilePathProperty
        /// </summary>
        public static readonly DependencyProperty MultimediaFilePathProperty = DependencyProperty.Register(
            "MultimediaFilePath", typeof(string), typeof(TranscribeAIViewModel),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// Path of the multimedia file.
        /// </summary>
        public string MultimediaFilePath
        {
            get { return (string)GetValue(MultimediaFilePathProperty); }
            set { SetValue(MultimediaFilePathProperty, value); }
        }



        /// <summary>
        /// SpeakerDiarizationCheckedProperty
        /// </summary>
        public static readonly DependencyProperty SpeakerDiarizationCheckedProperty = DependencyProperty.Register(
            "SpeakerDiarizationChecked", typeof(bool), typeof(TranscribeAIViewModel),
            new PropertyMetadata((bool)false, SpeakerDiarizationChecked_Changed));

        /// <summary>
        /// Check button for detecting the speakers.
        /// </summary>
        public bool SpeakerDiarizationChecked
        {
            get { return (bool)GetValue(SpeakerDiarizationCheckedProperty); }
            set { SetValue(SpeakerDiarizationCheckedProperty, value); }
        }
        private static void SpeakerDiarizationChecked_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            _ = (bool)e.NewValue;
            ((TranscribeAIViewModel)d).SpeakerDiarizationChecked_Changed();
        }
        private void SpeakerDiarizationChecked_Changed()
        {
            // Runs only when the value differs from the configuration, so the constructor's
            // seeding does nothing here.
            if (Configuration.SpeakerDiarizationChecked != SpeakerDiarizationChecked)
            {
                Configuration.SpeakerDiarizationChecked = SpeakerDiarizationChecked;

                SupportsCodeSpeaker = SpeakerDiarizationChecked;
                if (!SpeakerDiarizationChecked)
                {
                    // Clearing this also makes the base-class callback write false into the
                    // configuration. Turning diarization back on makes coding available again but
                    // does not re-check it.
                    CodeSpeakersChecked = false;
                }
            }
        }

        /// <summary>
        /// AcceptTermsCheckedProperty
        /// </summary>
        public static readonly DependencyProperty AcceptTermsCheckedProperty = DependencyProperty.Register(
            "AcceptTermsChecked", typeof(bool), typeof(TranscribeAIViewModel),
            new PropertyMetadata((bool)false, AcceptTermsChecked_Changed));

        /// <summary>
        /// Check button for accepting the terms and conditions.
        /// </summary>
        public bool AcceptTermsChecked
        {
            get { return (bool)GetValue(AcceptTermsCheckedProperty); }
            set { SetValue(AcceptTermsCheckedProperty, value); }
        }
        private static void AcceptTermsChecked_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TranscribeAIViewModel)d).AcceptTermsChecked_Changed();
        }
        private void AcceptTermsChecked_Changed()
        {
            // The configuration is synced first. The event is then raised on every change, so the
            // view recomputes the accept button from the new value.
            if (Configuration.TranscriptImportAccept != AcceptTermsChecked)
            {
                Configuration.TranscriptImportAccept = AcceptTermsChecked;
            }

            // I need to inform the Acceptbutton.
            if (EnableDisableAcceptButton != null)
            {
                EnableDisableAcceptButton();
            }

        }


        /// <summary>
        /// TranscriptionMinutesProperty
        /// </summary>
        public static readonly DependencyProperty TranscriptionMinutesProperty = DependencyProperty.Register(
            "TranscriptionMinutes", typeof(string), typeof(TranscribeAIViewModel),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// Text for the expected transcription time in minutes.
        /// </summary>
        public string TranscriptionMinutes
        {
            get { return (string)GetValue(TranscriptionMinutesProperty); }
            set { SetValue(TranscriptionMinutesProperty, value); }
        }


        /// <summary>
        /// LeftMinutesProperty
        /// </summary>
        public static readonly DependencyProperty LeftMinutesProperty = DependencyProperty.Register(
            "LeftMinutes", typeof(string), typeof(TranscribeAIViewModel),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// Text for the minutes left after the possible transcription.
        /// </summary>
        public string LeftMinutes
        {
            get { return (string)GetValue(LeftMinutesProperty); }
            set { SetValue(LeftMinutesProperty, value); }
        }



        /// <summary>
        /// RemoveFillerWordsCheckedProperty
        /// </summary>
        public static readonly DependencyProperty RemoveFillerWordsCheckedProperty = DependencyProperty.Register(
            "RemoveFillerWordsChecked", typeof(bool), typeof(TranscribeAIViewModel),
            new PropertyMetadata((bool)false, RemoveFillerWordsChecked_Changed));

        /// <summary>
        /// Check button, if we have to remove FillerWords
        /// </summary>
        public bool RemoveFillerWordsChecked
        {
            get { return (bool)GetValue(RemoveFillerWordsCheckedProperty); }
            set { SetValue(RemoveFillerWordsCheckedProperty, value); }
        }
        private static void RemoveFillerWordsChecked_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            _ = (bool)e.NewValue;
            ((TranscribeAIViewModel)d).RemoveFillerWordsChecked_Changed();
        }
        private void RemoveFillerWordsChecked_Changed()
        {
            if (Configuration.RemoveFillerWordsChecked != RemoveFillerWordsChecked)
            {
                Configuration.RemoveFillerWordsChecked = RemoveFillerWordsChecked;
            }
        }


        /// <summary>
        /// Total time we get for an account.
        /// </summary>
        public TimeSpan RemainingTime
        {
            get => _RemainingTime;
            // Setting this ends the pending state and derives all time display state from a
            // comparison with Duration. A failed or unauthorised query arrives here as
            // TimeSpan.Zero.
            set
            {
                _RemainingTime = value;

                IsAvailableTimePending = false;

                // Example: 90 minutes left for a 30-minute file gives diff = 60 minutes. Enough
                // time is reported, and both TranscriptionMinutes and LeftMinutes use the one-hour
                // text.
                TimeSpan diff = RemainingTime - Duration;

                // The comparison is strict, so a remaining time exactly equal to the duration
                // takes the not-enough branch. In both branches TranscriptionMinutes shows the
                // remaining time itself.
                if (diff.TotalSeconds > 0)
                {
                    IsEnoughTimeLeft = true;
                    IsNotEnoughTimeLeft = false;

                    TranscriptionMinutes = CreateReadableTime(RemainingTime);
                    LeftMinutes = CreateReadableTime(diff);
                }
                else
                {
                    IsEnoughTimeLeft = false;
                    IsNotEnoughTimeLeft = true;

                    TranscriptionMinutes = CreateReadableTime(RemainingTime);
                    // Here LeftMinutes is the shortfall plus 60 seconds, which keeps the
                    // truncation to whole minutes from understating it. Example: 10 minutes left
                    // for a 25:30 file gives diff = -15:30, and 15:30 + 1:00 = 16:30 is shown as
                    // 16 minutes. An exact match gives 0 + 1:00, shown as 1 minute.
                    LeftMinutes = CreateReadableTime(-diff + TimeSpan.FromSeconds(60));
                }

                // I need to inform the Acceptbutton.
                if (EnableDisableAcceptButton != null)
                {
                    // Raised only after the flags are updated, so a handler reading
                    // IsEnoughTimeLeft sees the new result.
                    EnableDisableAcceptButton();
                }
            }
        }


        /// <summary>
        /// IsEnoughTimeLeftProperty
        /// </summary>
        public static readonly DependencyProperty IsEnoughTimeLeftProperty = DependencyProperty.Register(
            "IsEnoughTimeLeft", typeof(bool), typeof(TranscribeAIViewModel),
            new PropertyMetadata(true));

        /// <summary>
        /// MOre remaining time than the multimedia file is long.
        /// </summary>
        public bool IsEnoughTimeLeft
        {
            get { return (bool)GetValue(IsEnoughTimeLeftProperty); }
            set { SetValue(IsEnoughTimeLeftProperty, value); }
        }


        /// <summary>
        /// IsNotEnoughTimeLeftProperty
        /// </summary>
        public static readonly DependencyProperty IsNotEnoughTimeLeftProperty = DependencyProperty.Register(
            "IsNotEnoughTimeLeft", typeof(bool), typeof(TranscribeAIViewModel),
            new PropertyMetadata(true));

        /// <summary>
        /// Not enough time to transcribe the multimedia file.
        /// </summary>
        public bool IsNotEnoughTimeLeft
        {
            get { return (bool)GetValue(IsNotEnoughTimeLeftProperty); }
            set { SetValue(IsNotEnoughTimeLeftProperty, value); }
        }


        /// <summary>
        /// IsAvailableTimePendingProperty
        /// </summary>
        public static readonly DependencyProperty IsAvailableTimePendingProperty = DependencyProperty.Register(
            "IsAvailableTimePending", typeof(bool), typeof(TranscribeAIViewModel),
            new PropertyMetadata(true));

        /// <summary>
        /// Time is currently requested.
        /// </summary>
        public bool IsAvailableTimePending
        {
            get { return (bool)GetValue(IsAvailableTimePendingProperty); }
            set { SetValue(IsAvailableTimePendingProperty, value); }
        }


        #region Delegate

        /// <summary>
        /// Delegate for informing that the accept button state may have changed.
        /// </summary>
        public delegate void EnableDisableAcceptButtonDelegate();

        /// <summary>
        /// Event raised when the accept button has to be enabled or disabled.
        /// </summary>
        public event EnableDisableAcceptButtonDelegate EnableDisableAcceptButton;

        #endregion //Delegate


        #region Transcrpition

        /// <summary>
        /// Loads the available languages and the remaining transcription time.
        /// </summary>
        public async Task UpdateAvailableLanguagesAndTranscriptionSecondsAsync()
        {
            // Languages are loaded before the time. Each await resumes on the calling
            // synchronization context, which the dependency-property setters below need because
            // they belong to the thread that created the object.
            List<TranscriptionLanguage> languages = await GetAvailableTranscriptionLanguagesAsync();
            List<TranscriptionLanguage> displayLanguages = new List<TranscriptionLanguage>();
            // The auto-detect entry, with an empty code, is always placed first. The list is
            // therefore never empty, and this entry serves as the fallback selection.
            displayLanguages.Add(new TranscriptionLanguage(string.Empty, UiStrings.TEMP__Auto_Detect.UiString()));
            displayLanguages.AddRange(languages);
            SetDisplayLangages(displayLanguages);
            // Assigning the result runs the setter that clears the pending state and raises
            // EnableDisableAcceptButton.
            RemainingTime = await GetAvailableTranscriptionSecondsAsync();
        }


        private async static Task<List<TranscriptionLanguage>> GetAvailableTranscriptionLanguagesAsync()
        {
            List<TranscriptionLanguage> languagesResult = new List<TranscriptionLanguage>();
            try
            {
                // On a TextException the empty list is kept, leaving only the auto-detect entry to
                // choose from. Other exceptions propagate to the caller.
                languagesResult = await TextExtensions.GetAvailableTranscriptionLanguagesAsync(CancellationToken.None);
            }
            catch (TextExceptions.TextException)
            {
            }
            return languagesResult;
        }

        private async static Task<TimeSpan> GetAvailableTranscriptionSecondsAsync()
        {
            TimeSpan timeResult = TimeSpan.Zero;

            // Without a global backend, or when the query throws a TextException, the result stays
            // TimeSpan.Zero. RemainingTime then reports not enough time for any non-negative
            // duration.
            IAuthorizedBackend authorizedBackend = IAuthorizedBackend.Global;
            if (authorizedBackend is not null)
            {
                try
                {
                    timeResult = await TextExtensions.GetAvailableTranscriptionSecondsAsync(authorizedBackend, null, CancellationToken.None);
                }
                catch (TextExceptions.TextException)
                {
                    // Not authorised.
                }
            }
            return timeResult;
        }


        /// <summary>
        /// AvailableLanguages is assigned before the selection so the bound list already contains
        /// the selected item. The stored language is restored when the list contains it; otherwise
        /// selection falls back to the first entry, the auto-detect item. Example: a stored "de"
        /// selects the entry whose code is "de" when the service offers it. A code the service no
        /// longer lists falls back to auto-detect, and the change callback then overwrites the
        /// stored code with the empty one.
        /// </summary>
        void SetDisplayLangages(List<TranscriptionLanguage> languages)
        {
            AvailableLanguages = languages;

            string languageCode = Configuration.TranscriptionLanguage;
            TranscriptionLanguage selectedLanguage = languages.FirstOrDefault(l => l.LanguageCode == languageCode);

            if (selectedLanguage is null)
            {
                SelectedLanguage = languages.FirstOrDefault();
            }
            else
            {
                SelectedLanguage = selectedLanguage;
            }
        }

        #endregion // Transcrpition


        #region Links

        /// <summary>
        /// BuyMoreMinutes_Property
        /// </summary>
        public static readonly DependencyProperty BuyMoreMinutesCommandProperty = DependencyProperty.Register(
            "BuyMoreMinutesCommand", typeof(GenericCommand), typeof(TranscribeAIViewModel),
            new PropertyMetadata(null));

        /// <summary>
        /// Command for purchasing more transcription minutes.
        /// </summary>
        public GenericCommand BuyMoreMinutesCommand
        {
            get { return (GenericCommand)GetValue(BuyMoreMinutesCommandProperty); }
            set { SetValue(BuyMoreMinutesCommandProperty, value); }
        }
        private void BuyMoreMinutes_Execute()
        {
            // Starting through the shell hands the address to the system's default handler. Any
            // exception from starting is caught and ignored, so a failure has no visible result.
            Process browser = new Process();
            try
            {
                browser.StartInfo.UseShellExecute = true;
                browser.StartInfo.FileName = "https://transcription-minutes.example/";
                browser.Start();
            }
            catch (Exception)
            {
            }
        }

        #endregion // Links


        #region Helpers

        // Create a readable time.
        private string CreateReadableTime(TimeSpan time)
        {
            // hours comes from TotalHours, so whole days count toward it; minutes is the 0 to 59
            // component, and seconds are dropped. Example: 1 day 2:05:40 gives hours 26 and
            // minutes 5. That is formatted with the hours-and-minutes text.
            uint hours = (uint)time.TotalHours;
            uint minutes = (uint)time.Minutes;

            string completeTime = "";
            // The text is chosen first by the hour count (0, 1 or more) and then by the minute
            // count (0, 1 or more). Each of the nine combinations uses its own localised string.
            if (hours == 0)
            {
                if (minutes == 0)
                {
                    completeTime = UiStrings.TEMP__0_minutes.UiString();
                }
                else if (minutes > 1)
                {
                    completeTime = string.Format(UiStrings.TEMP___0__minutes.UiString(), minutes);
                }
                else
                {
                    completeTime = UiStrings.TEMP__1_minute.UiString();
                }
            }
            else if (hours == 1)
            {
                if (minutes == 0)
                {
                    completeTime = UiStrings.TEMP__1_hour.UiString();
                }
                else if (minutes == 1)
                {
                    completeTime = UiStrings.TEMP__1_hour__1_minute.UiString();
                }
                else
                {
                    completeTime = string.Format(UiStrings.TEMP__1_hour___0__minutes.UiString(), minutes);
                }
            }
            else
            {
                if (minutes == 0)
                {
                    completeTime = string.Format(UiStrings.TEMP___0__hours.UiString(), hours);
                }
                else if (minutes == 1)
                {
                    completeTime = string.Format(UiStrings.TEMP___0__hours__1_minute.UiString(), hours);
                }
                else
                {
                    completeTime = string.Format(UiStrings.TEMP___0__hours___1__minutes.UiString(), hours, minutes);
                }
            }

            return completeTime;
        }

        #endregion // Helpers
    }
}

/*
 * Base view model for the transcript import dialogs, binding checkbox state to a shared
 * TranscriptImportConfiguration. The constructor copies the stored choices into dependency
 * properties. Each property's change callback writes a differing value back into the
 * configuration, so the configuration ends up holding the user's final choices.
 * SupportsCodeSpeaker starts from the transcript file's extension, and derived view models may
 * overwrite it.
 */
using Aspose.Cells.Tables;
using Google.Protobuf.WellKnownTypes;
using RENVETIX.ElsaTia.UI;
using System;
using System.IO;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
    /// <summary>
    /// Multimedia DependencyObject
    /// </summary>
    public class TranscribeViewModel : DependencyObject
    {
        /// <summary>
        /// Must be assigned before any property below is set, since every change callback reads and
        /// writes it.
        /// </summary>
        protected TranscriptImportConfiguration Configuration;

        /// <summary>
        /// Constructor
        /// </summary>
        public TranscribeViewModel(TranscriptImportConfiguration configuration)
        {
            Configuration = configuration;

            // Seeding from the configuration may raise the change callbacks, but they find the
            // values equal and write nothing.
            ImportLinkedChecked = Configuration.ImportLinkedChecked;

            CodeSpeakersChecked = Configuration.CodeSpeakersChecked;
            // Derived classes can assign SupportsCodeSpeaker again after this, replacing the
            // extension-based value.
            SupportsCodeSpeaker = IsDetectCodeSpeakerSupported();
        }


        #region Properties

        /// <summary>
        /// ImportLinkedCheckedProperty
        /// </summary>
        public static readonly DependencyProperty ImportLinkedCheckedProperty = DependencyProperty.Register(
            "ImportLinkedCheckedProperty", typeof(bool), typeof(TranscribeViewModel),
            new PropertyMetadata((bool)false, ImportLinkedCheckedProperty_Changed));

        /// <summary>
        /// Check button for if a multimedia file should be linked after transcription.
        /// </summary>
        public bool ImportLinkedChecked
        {
            get { return (bool)GetValue(ImportLinkedCheckedProperty); }
            set { SetValue(ImportLinkedCheckedProperty, value); }
        }

        private static void ImportLinkedCheckedProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            _ = (bool)e.NewValue;
            ((TranscribeViewModel)d).ImportLinkedCheckedProperty_Changed();
        }

        private void ImportLinkedCheckedProperty_Changed()
        {
            if (Configuration.ImportLinkedChecked != ImportLinkedChecked)
            {
                Configuration.ImportLinkedChecked = ImportLinkedChecked;
            }
        }


        /// <summary>
        /// CodeSpeakersCheckedProperty
        /// </summary>
        public static readonly DependencyProperty CodeSpeakersCheckedProperty = DependencyProperty.Register(
            "CodeSpeakersChecked", typeof(bool), typeof(TranscribeViewModel),
            new PropertyMetadata((bool)false, CodeSpeakersChecked_Changed));

        /// <summary>
        /// Check button for coding the speakers.
        /// </summary>
        public bool CodeSpeakersChecked
        {
            get { return (bool)GetValue(CodeSpeakersCheckedProperty); }
            set { SetValue(CodeSpeakersCheckedProperty, value); }
        }

        private static void CodeSpeakersChecked_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            _ = (bool)e.NewValue;
            ((TranscribeViewModel)d).CodeSpeakersChecked_Changed();
        }

        private void CodeSpeakersChecked_Changed()
        {
            // Like the other callbacks, this writes only when the configuration differs.
            // TranscribeAIViewModel clears this property when diarization is turned off, which
            // routes a false value into the configuration through here.
            if (Configuration.CodeSpeakersChecked != CodeSpeakersChecked)
            {
                Configuration.CodeSpeakersChecked = CodeSpeakersChecked;
            }
        }


        /// <summary>
        /// SupportsCodeSpeakerProperty
        /// </summary>
        public static readonly DependencyProperty SupportsCodeSpeakerProperty = DependencyProperty.Register(
            "SupportsCodeSpeaker", typeof(bool), typeof(TranscribeViewModel),
            new PropertyMetadata(false));

        /// <summary>
        /// Checks if the filename is known to include the source code speaker.
        /// It is currently only supproted for .vtt and .srt files.
        /// </summary>
        public bool SupportsCodeSpeaker
        {
            get { return (bool)GetValue(SupportsCodeSpeakerProperty); }
            set { SetValue(SupportsCodeSpeakerProperty, value); }
        }

        /// <summary>
        /// Example: "meeting.SRT" lowers to ".srt" and returns true. "notes.txt", or a null or
        /// empty name, returns false without the extension being checked in the empty case.
        /// </summary>
        private bool IsDetectCodeSpeakerSupported()
        {
            string transcriptFileName = Configuration.TranscriptFileName;

            if (string.IsNullOrEmpty(transcriptFileName))
            {
                return false;
            }

            string extension = Path.GetExtension(transcriptFileName).ToLower();

            if (extension == ".vtt" || extension == ".srt")
            {
                // Currently supports only .vtt and .srt.
                return true;
            }
            return false;
        }

        #endregion // Properties
    }
}

/*
 * Holds the options of a transcript or multimedia import and saves each checkbox and the
 * transcription language as an application setting of the session, so the next dialog opens with
 * the last choices. The constructor loads the saved values through the property setters, then sets
 * the link rule from the optional rule argument and records whether AI transcription is offered.
 * Some setters change other values: switching off speaker diarization also clears speaker coding,
 * toggling linked import replaces the link rule with a default, and a new transcript file name
 * recomputes whether speakers can be coded.
 */
using System;
using System.IO;
using System.Windows;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
    public class TranscriptImportConfiguration : DependencyObject
    {
        /// <summary>
        /// Each setting is keyed by a fixed GUID and shared by all instances; changing a GUID
        /// leaves values saved under the old key unread.
        /// </summary>
        private static readonly ApplicationSetting<bool> CachedCodeSpeakersChecked = new ApplicationSetting<bool>(
            new BooleanSettingDefinition(new Guid("{93D9A234-A0AF-4B28-9742-2F6710E9FD20}".NlsNeutral())));

        private static readonly ApplicationSetting<bool> CachedImportLinkedChecked = new ApplicationSetting<bool>(
            new BooleanSettingDefinition(new Guid("{EB67A65C-8870-45A1-AF9C-094665CA1FFF}".NlsNeutral())));

        private static readonly ApplicationSetting<bool> CachedSpeakerDiarizationChecked = new ApplicationSetting<bool>(
            new BooleanSettingDefinition(new Guid("{684EDC8D-BFAE-47CD-8BC9-BD66EC0FF669}".NlsNeutral())));

        private static readonly ApplicationSetting<bool> CachedRemoveFillerWordsChecked = new ApplicationSetting<bool>(
            new BooleanSettingDefinition(new Guid("{4AECA931-E2B0-43E8-8658-458FFE421248}".NlsNeutral())));

        private static readonly ApplicationSetting<bool> CachedTranscriptImportAccept = new ApplicationSetting<bool>(
            new BooleanSettingDefinition(new Guid("{A83B9174-16B1-4D7E-B3E6-0BE7725A735F}".NlsNeutral())));

        private static readonly ApplicationSetting<string> CachedTranscriptionLanguage = new ApplicationSetting<string>(
            new StringSettingDefinition(new Guid("{963056E6-C421-44AC-987D-ED7F599FBD01}".NlsNeutral())));

        /// <summary>
        /// Every saving setter goes through Session, so it must be assigned before ReadSettings or
        /// any property write; with a null session those setters throw NullReferenceException.
        /// </summary>
        private ProjectUiSession Session;
        /// <summary>
        /// The true initializer is never visible after construction, because ReadSettings always
        /// assigns CodeSpeakersChecked, falling back to false when nothing is saved.
        /// </summary>
        private bool _CodeSpeakersChecked = true;
        private bool _ImportLinkedChecked;
        private bool _SpeakerDiarizationChecked;
        private bool _RemoveFillerWordsChecked;
        private string _TranscriptFileName = string.Empty;
        private bool _TranscriptImportAccept;
        private string _TranscriptionLanguage;

        /// <summary>
        /// A missing setting falls back to false or an empty string, and each assignment saves the
        /// value again. Order matters: speaker coding is read before diarization, so a saved coding
        /// true with diarization false ends as false and is saved as false.
        /// </summary>
        private void ReadSettings()
        {
            if (Session.ApplicationSession.HasSetting(CachedCodeSpeakersChecked))
            {
                CodeSpeakersChecked = Session.ApplicationSession.GetSetting(CachedCodeSpeakersChecked);
            }
            else
            {
                CodeSpeakersChecked = false;
            }

            if (Session.ApplicationSession.HasSetting(CachedImportLinkedChecked))
            {
                ImportLinkedChecked = Session.ApplicationSession.GetSetting(CachedImportLinkedChecked);
            }
            else
            {
                ImportLinkedChecked = false;
            }

            if (Session.ApplicationSession.HasSetting(CachedSpeakerDiarizationChecked))
            {
                SpeakerDiarizationChecked = Session.ApplicationSession.GetSetting(CachedSpeakerDiarizationChecked);
            }
            else
            {
                SpeakerDiarizationChecked = false;
            }

            if (Session.ApplicationSession.HasSetting(CachedRemoveFillerWordsChecked))
            {
                RemoveFillerWordsChecked = Session.ApplicationSession.GetSetting(CachedRemoveFillerWordsChecked);
            }
            else
            {
                RemoveFillerWordsChecked = false;
            }

            if (Session.ApplicationSession.HasSetting(CachedTranscriptImportAccept))
            {
                TranscriptImportAccept = Session.ApplicationSession.GetSetting(CachedTranscriptImportAccept);
            }
            else
            {
                TranscriptImportAccept = false;
            }

            if (Session.ApplicationSession.HasSetting(CachedTranscriptionLanguage))
            {
                TranscriptionLanguage = Session.ApplicationSession.GetSetting(CachedTranscriptionLanguage);
            }
            else
            {
                TranscriptionLanguage = string.Empty;
            }
        }

        public TranscriptImportConfiguration(ProjectUiSession session, bool isAITranscriptionAvailable, LinkedMediaSupportRule linkingRule = null)
        {
            Session = session;
            ReadSettings();

            // Setting ImportLinkedChecked replaces LinkRule with a default, so a given rule is
            // assigned after ImportLinkedChecked so that it is kept.
            if (linkingRule == null)
            {
                LinkRule = LinkedMediaSupportRule.DefaultForNotLinked();
                // Both branches assign ImportLinkedChecked, so the value read from settings never
                // survives construction; without a rule, false is also saved for later dialogs.
                ImportLinkedChecked = false;
            }
            else
            {
                ImportLinkedChecked = !linkingRule.LinkingDisabled;
                LinkRule = linkingRule;
            }

            IsAITranscriptionAvailable = isAITranscriptionAvailable;
        }

        /// <summary>
        /// Changes only in the constructor and in the ImportLinkedChecked setter, which swaps in
        /// the linked or not-linked default.
        /// </summary>
        public LinkedMediaSupportRule LinkRule { get; private set; }
        public bool IsAITranscriptionAvailable { get; private set; }

        /// <summary>
        /// Written by two setters and not saved; the last write wins. Setting TranscriptFileName to
        /// "a.vtt" makes it true, then switching diarization off makes it false.
        /// </summary>
        public bool SupportsCodeSpeaker { get; set; }

        public string MultimediaFileName { get; set; }

        public TimeSpan Duration { get; set; }

        public bool CodeSpeakersChecked
        {
            get => _CodeSpeakersChecked;
            set
            {
                _CodeSpeakersChecked = value;
                // There is no equality check, so every assignment writes the setting, even when
                // the value is unchanged.
                Session.ApplicationSession.SetSetting(CachedCodeSpeakersChecked, CodeSpeakersChecked);
            }
        }

        public bool ImportLinkedChecked
        {
            get => _ImportLinkedChecked;
            set
            {
                _ImportLinkedChecked = value;
                if (ImportLinkedChecked)
                {
                    LinkRule = LinkedMediaSupportRule.DefaultForLinked();
                }
                else
                {
                    LinkRule = LinkedMediaSupportRule.DefaultForNotLinked();
                }

                Session.ApplicationSession.SetSetting(CachedImportLinkedChecked, ImportLinkedChecked);
            }
        }

        public bool SpeakerDiarizationChecked
        {
            get => _SpeakerDiarizationChecked;
            set
            {
                _SpeakerDiarizationChecked = value;
                // Speaker coding depends on diarization; clearing diarization also clears and
                // saves CodeSpeakersChecked.
                SupportsCodeSpeaker = SpeakerDiarizationChecked;
                if (!SpeakerDiarizationChecked)
                {
                    CodeSpeakersChecked = false;
                }

                Session.ApplicationSession.SetSetting(CachedSpeakerDiarizationChecked, SpeakerDiarizationChecked);
            }
        }

        public bool RemoveFillerWordsChecked
        {
            get => _RemoveFillerWordsChecked;
            set
            {
                _RemoveFillerWordsChecked = value;
                Session.ApplicationSession.SetSetting(CachedRemoveFillerWordsChecked, RemoveFillerWordsChecked);
            }
        }

        public string TranscriptFileName
        {
            get => _TranscriptFileName;
            set
            {
                _TranscriptFileName = value;
                // Only the file extension is checked; the file is not read.
                SupportsCodeSpeaker = CheckIfCodeSpeakersIsSupported();
            }
        }

        public bool TranscriptImportAccept
        {
            get => _TranscriptImportAccept;
            set
            {
                _TranscriptImportAccept = value;
                Session.ApplicationSession.SetSetting(CachedTranscriptImportAccept, TranscriptImportAccept);
            }
        }

        public string TranscriptionLanguage
        {
            get => _TranscriptionLanguage;
            set
            {
                _TranscriptionLanguage = value;
                Session.ApplicationSession.SetSetting(CachedTranscriptionLanguage, TranscriptionLanguage);
            }
        }

        public bool CheckIfCodeSpeakersIsSupported()
        {
            // Path.GetExtension keeps the dot and the case: "Talk.VTT" matches, "notes.vtt.txt"
            // gives ".txt" and does not, an empty name gives "". A null name makes GetExtension
            // return null, so Equals throws.
            return Path.GetExtension(TranscriptFileName).Equals(".vtt", StringComparison.InvariantCultureIgnoreCase);
        }
    }
}

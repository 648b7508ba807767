/*
 * Links each transcript document to its media viewers so that a position in one viewer can be
 * shown in the other. Viewers register per Medium, and navigation sessions, held in a
 * TranscriptSessionRepository, track per transcript whether synchronization is on or suspended.
 * PropagateLocation maps a location from the source medium to the target medium and tells the
 * target viewer to show it. Player control and section jumps go to the viewer registered for the
 * session's multimedia medium. Suspension is stored per viewer, even when no session exists yet,
 * so a session created later starts out suspended.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.UI.TranscriptNavigation
{
    public partial class TranscriptNavigator
    {
        /// <summary>
        /// Play through FastForward9 are numbered 0 to 13; the remaining names are aliases that
        /// share these values.
        /// </summary>
        public enum MediaControl
        {
            Play = 0,
            Pause = 1,
            Stop = 2,
            PlayPause = 3,
            MuteUnmute = 4,
            FastForward1 = 5,
            FastForward2 = 6,
            FastForward3 = 7,
            FastForward4 = 8,
            FastForward5 = 9,
            FastForward6 = 10,
            FastForward7 = 11,
            FastForward8 = 12,
            FastForward9 = 13,

            /// <summary>
            /// Aliases compare equal to their targets, so code that checks the value can't tell
            /// PlayStop from PlayPause, or Mute from MuteUnmute.
            /// </summary>
            PlayStop = PlayPause,
            Mute = MuteUnmute,

            /// <summary>
            /// FastForwardN moves to N tenths of the media; the names below, by percent and by
            /// the digit key that asks for it, mean the same.
            /// </summary>
            FastForward10 = FastForward1, FastForward20 = FastForward2, FastForward30 = FastForward3,
            FastForward40 = FastForward4, FastForward50 = FastForward5, FastForward60 = FastForward6,
            FastForward70 = FastForward7, FastForward80 = FastForward8, FastForward90 = FastForward9,
            JumpToPosition1 = FastForward1, JumpToPosition2 = FastForward2, JumpToPosition3 = FastForward3,
            JumpToPosition4 = FastForward4, JumpToPosition5 = FastForward5, JumpToPosition6 = FastForward6,
            JumpToPosition7 = FastForward7, JumpToPosition8 = FastForward8, JumpToPosition9 = FastForward9
        };


        /// <summary>
        /// Created by the parameterless constructor, which the other constructor also runs, so it
        /// is always set.
        /// </summary>
        private readonly TranscriptSessionRepository SessionRepository;

        /// <summary>
        /// Left null when the parameterless constructor is used, in which case no Closed handler is
        /// attached.
        /// </summary>
        public ProjectSession ProjectSession { get; }

        public event EventHandler<SessionCreatedEventArgs> SessionCreated;

        protected virtual void OnSessionCreated(SessionCreatedEventArgs e)
        {
            SessionCreated?.Invoke(this, e);
        }

        /// <summary>
        /// Wraps the session in event args so that callers inside the class can raise
        /// SessionCreated in one step.
        /// </summary>
        private void OnSessionCreated(TranscriptNavigationSession session)
        {
            OnSessionCreated(new SessionCreatedEventArgs(session));
        }

        /// <summary>
        /// Holds one viewer per Medium; registering the same medium again replaces the viewer that
        /// was there.
        /// </summary>
        private readonly Dictionary<Medium, ITranscriptSupport> TranscriptSupportMapping = new Dictionary<Medium, ITranscriptSupport>();
        /// <summary>
        /// Viewers whose synchronization is suspended. CreateNavigationSession reads this list so
        /// that a new session inherits the suspension.
        /// </summary>
        private readonly List<ITranscriptSupport> SynchronizationSuspended = new List<ITranscriptSupport>();

        public TranscriptNavigator()
        {
            SessionRepository = new TranscriptSessionRepository();
        }

        /// <summary>
        /// Rejects a null projectSession, then subscribes so that all sessions close when the
        /// project closes.
        /// </summary>
        public TranscriptNavigator(ProjectSession projectSession)
            : this()
        {
            RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(projectSession, nameof(projectSession));
            ProjectSession = projectSession;
            ProjectSession.Closed += ProjectSession_Closed;
        }

        /// <summary>
        /// Unsubscribes first, so the handler runs at most once per navigator, and then closes
        /// every open session.
        /// </summary>
        private void ProjectSession_Closed(object sender, EventArgs e)
        {
            ProjectSession.Closed -= ProjectSession_Closed;
            SessionRepository?.CloseAllSessions();
        }

        public TranscriptNavigationSession FindNavigationSession(Document transcript)
        {
            return SessionRepository.FindNavigationSession(transcript);
        }

        /// <summary>
        /// The repository hands back the existing open session when there is one, so SessionCreated
        /// is raised, and the suspension check is run, on every call, including calls that find an
        /// existing session.
        /// </summary>
        public TranscriptNavigationSession CreateNavigationSession(Document transcript)
        {
            TranscriptNavigationSession session = SessionRepository.CreateNavigationSession(transcript);
            // The suspension is copied only when the viewer registered for this transcript's own
            // medium is in the suspended list.
            if (TranscriptSupportMapping.TryGetValue(transcript.Medium, out ITranscriptSupport navigable)
                && SynchronizationSuspended.Contains(navigable))
            {
                session.IsSynchronizationSuspended = true;
                UpdateSuspendedReason(navigable, session);
            }
            OnSessionCreated(session);
            return session;
        }

        public void Register(Medium medium, ITranscriptSupport navigable)
        {
            TranscriptSupportMapping[medium] = navigable;
        }

        /// <summary>
        /// Moves a viewer to a new key. Nothing happens if the old medium was not registered, and a
        /// viewer already on the new medium is overwritten.
        /// </summary>
        public void UpdateMedium(Medium oldMedium, Medium newMedium)
        {
            if (TranscriptSupportMapping.Remove(oldMedium, out ITranscriptSupport value))
            {
                TranscriptSupportMapping[newMedium] = value;
            }
        }

        /// <summary>
        /// The medium and the transcript are looked up separately: the mapping is removed even when
        /// the transcript has no open session.
        /// </summary>
        public void Unregister(Medium medium, Document transcript)
        {
            TranscriptSupportMapping.Remove(medium);
            var session = FindNavigationSession(transcript);
            if (session != null)
            {
                CloseNavigationSession(session);
            }
        }

        /// <summary>
        /// The null check comes first because a Dictionary throws on a null key.
        /// </summary>
        public bool IsRegistered(Medium medium)
        {
            if (medium == null) return false;
            return TranscriptSupportMapping.ContainsKey(medium);
        }

        public void CloseNavigationSession(TranscriptNavigationSession session)
        {
            SessionRepository.CloseNavigationSession(session);
        }

        /// <summary>
        /// Records the suspension before looking for a session, so a session created later still
        /// starts suspended. A second call for a viewer already in the list returns at once and
        /// does not refresh the reason.
        /// </summary>
        public void SuspendSynchronization(Document transcript, ITranscriptSupport viewer)
        {
            if (SynchronizationSuspended.Contains(viewer)) return;

            SynchronizationSuspended.Add(viewer);

            var session = FindNavigationSession(transcript);
            if (session == null) return;

            session.IsSynchronizationSuspended = true;

            UpdateSuspendedReason(viewer, session);
        }

        /// <summary>
        /// A reason text is set only when the viewer is a text viewer in edit mode; in all other
        /// cases the reason is UiString.Null.
        /// </summary>
        private void UpdateSuspendedReason(ITranscriptSupport support, TranscriptNavigationSession session)
        {
            if (support is ITranscriptTextSupport textSupport && textSupport.IsInEditMode)
            {
                session.SuspendedReason = UiStrings.SessionCreatedEventArgs_DocumentTranscriptSupportAvailableEventArgs_TranscriptNavigator__Synchronization_is_disabled_as_long_as_the_document_is.UiString();
            }
            else
            {
                session.SuspendedReason = UiString.Null;
            }
        }

        /// <summary>
        /// Removing a viewer that isn't in the list leaves the list unchanged. Whenever an open
        /// session exists, its flag and reason are cleared, whatever other viewers remain
        /// suspended.
        /// </summary>
        public void ResumeSynchronization(Document transcript, ITranscriptSupport support)
        {
            SynchronizationSuspended.Remove(support);

            var session = FindNavigationSession(transcript);
            if (session == null) return;

            session.IsSynchronizationSuspended = false;
            session.ClearSuspendedReason();
        }

        /// <summary>
        /// By default the location is taken to lie on the transcript's own medium and is shown on
        /// its multimedia medium; a multimedia location reverses the direction. forceOnSuspended
        /// lets the location pass even when the session is unsynchronized or suspended, but only
        /// when a session exists.
        /// </summary>
        public void PropagateLocation(Document transcript, ILocation location, bool isForwardSelection = true, bool forceOnSuspended = false)
        {
            var sourceMedium = transcript.Medium;
            var targetMedium = transcript.TranscriptExtension.MultimediaMedium;
            if (location is IMultimediaLocation)
            {
                sourceMedium = transcript.TranscriptExtension.MultimediaMedium;
                targetMedium = transcript.Medium;
            }

            var session = FindNavigationSession(transcript);
            if (session != null)
            {
                if (forceOnSuspended || (session.IsSynchronized && !session.IsSynchronizationSuspended))
                {
                    // IsRegistered screens out a null target medium before TryGetValue, which
                    // would throw on a null key.
                    if (IsRegistered(targetMedium)
                               && TranscriptSupportMapping.TryGetValue(targetMedium, out ITranscriptSupport transcriptNavigator))
                    {
                        // With synchro points the location is mapped exactly. Without them, the
                        // target is moved to the same normalized progress as the source viewer.
                        if (session.HasSynchroPoints)
                        {
                            // A null pair, meaning no match, leaves the target viewer unchanged.
                            // Item1 becomes the selection start.
                            var matchingPair = session.TransformLocation(sourceMedium, location);
                            if (matchingPair != null)
                            {
                                //always use the best match on the target medium as selection end location:
                                var selectionEndLocation = matchingPair.Item2;
                                //if selectionEndLocation is null, we use the last location something has been clicked on:
                                selectionEndLocation ??= (transcriptNavigator as ITranscriptTextSupport)?.GetLastLocation();

                                transcriptNavigator.Indicate(matchingPair.Item1, selectionEndLocation, isForwardSelection);
                            }
                        }
                        else
                        {
                            // The approximate path needs the source viewer registered as well; if
                            // it isn't, nothing is shown.
                            if (TranscriptSupportMapping.TryGetValue(sourceMedium, out ITranscriptSupport transcriptNavigatorOfGivenLocation))
                            {
                                transcriptNavigator.ApproximateIndicate(transcriptNavigatorOfGivenLocation.GetNormalizedProgress());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when all of these hold: the session is synchronized and not suspended,
        /// the multimedia viewer is registered and playing, and a section exists at that offset.
        /// When they hold, it moves the player to the start of that section.
        /// </summary>
        public bool NavigateToAdjacentSection(Document transcript, int offset)
        {
            var session = FindNavigationSession(transcript);
            if (session == null || !session.IsSynchronized || session.IsSynchronizationSuspended)
            {
                return false;
            }

            if (TranscriptSupportMapping.TryGetValue(session.MultimediaMedium, out ITranscriptSupport viewer)
                    && viewer is ITranscriptMultimediaSupport transcriptMultimediaSupport)
            {
                if (!transcriptMultimediaSupport.IsPlaying)
                {
                    return false;
                }

                var playerStart = transcriptMultimediaSupport.GetCurrentLocation();
                var adjacentStart = session.GetAdjacentSectionStart(playerStart, offset);
                if (adjacentStart == null)
                {
                    return false;
                }
                // The start and end are the same location, so the player jumps to one point
                // without a selection range, and isForwardSelection is false.
                transcriptMultimediaSupport.Indicate(adjacentStart, adjacentStart, false);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false when there is no session, no viewer for the multimedia medium, or a viewer
        /// that isn't a multimedia player; otherwise it returns the player's own result.
        /// </summary>
        public bool MediaPlayerControl(Document transcript, MediaControl control)
        {
            var session = FindNavigationSession(transcript);
            if(session==null)
            {
                return false;
            }

            var medium = session.MultimediaMedium;
            if (TranscriptSupportMapping.TryGetValue(medium, out ITranscriptSupport viewer))
            {
                if (viewer is ITranscriptMultimediaSupport multimediaSupport)
                {
                    return multimediaSupport.PerformPlayer(control);
                }
            }

            return false;
        }

        /// <summary>
        /// Maps the text viewer's current selection through the session and returns the start of
        /// the matching pair. It returns null when there is no session, no text viewer for the
        /// transcript's medium, or no match.
        /// </summary>
        public ILocation GetStartLocationForSelection(Document transcript)
        {
            var sourceMedium = transcript.Medium;

            var session = FindNavigationSession(transcript);
            if (session == null)
            {
                return null;
            }

            if (TranscriptSupportMapping.TryGetValue(sourceMedium, out ITranscriptSupport transcriptSupport))
            {
                if (transcriptSupport is ITranscriptTextSupport textSupport)
                {
                    var currentSelectionOfGiven = textSupport.GetSelection();
                    var matchingPair = session.TransformLocation(transcript.Medium, currentSelectionOfGiven);
                    return matchingPair?.Item1;
                }
            }

            return null;
        }
    }
}

/*
 * Keeps the list of open transcript navigation sessions: it finds or creates one session per
 * transcript and closes sessions one at a time or all together. A closed session leaves the list,
 * so later lookups create a new session for that transcript.
 */
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.TranscriptNavigation
{
    internal class TranscriptSessionRepository
    {
        /// <summary>
        /// Holds only open sessions, because closing a session also removes it from this list.
        /// </summary>
        private readonly List<TranscriptNavigationSession> Sessions = new List<TranscriptNavigationSession>();

        internal void CloseAllSessions()
        {
            // Iterates over a copy, because CloseNavigationSession removes items from Sessions and
            // a List can't be changed during its own foreach.
            foreach (var session in Sessions.ToArray())
            {
                CloseNavigationSession(session);
            }
        }

        internal TranscriptNavigationSession FindNavigationSession(Document transcript)
        {
            return Sessions.FirstOrDefault(each => each.State == TranscriptNavigationSession.SessionState.Open && each.Transcript == transcript);
        }

        /// <summary>
        /// Idempotent for a transcript that already has an open session; only a newly created
        /// session has its state and flags set here.
        /// </summary>
        internal TranscriptNavigationSession CreateNavigationSession(Document transcript)
        {
            var session = FindNavigationSession(transcript);
            if (session == null)
            {
                session = new TranscriptNavigationSession(transcript);
                Sessions.Add(session);
                session.State = TranscriptNavigationSession.SessionState.Open;
                session.IsSynchronized = true;
                session.IsSynchronizationSuspended = false;
            }
            return session;
        }

        internal void CloseNavigationSession(TranscriptNavigationSession session)
        {
            // Closing twice does nothing. Otherwise the session is suspended, marked closed and
            // has its reason cleared before it is removed and disposed.
            if (session.State == TranscriptNavigationSession.SessionState.Closed) return;

            session.IsSynchronizationSuspended = true;
            session.State = TranscriptNavigationSession.SessionState.Closed;
            session.ClearSuspendedReason();

            Sessions.Remove(session);

            session.Dispose();
        }
    }
}

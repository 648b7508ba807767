/*
 * Event data for closing a project session, which carries the session through
 * ProjectSessionEventArgs and adds the same cancel rules as the application-session close.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Core
{
    public class CloseProjectSessionEventArgs : ProjectSessionEventArgs
    {
        public bool IsCancelled { get; private set; }
        public bool CanCancel { get; }

        /// <summary>
        /// Cancelling is one-way, and calling this while CanCancel is false throws instead of
        /// recording a cancellation.
        /// </summary>
        public void Cancel()
        {
            if ( !CanCancel )
            {
                throw new InvalidOperationException("Operation cannot be cancelled. Check CanCancel property".NlsNeutral());
            }

            IsCancelled = true;
        }

        public CloseProjectSessionEventArgs(ProjectSession session, bool canCancel ) : base(session)
        {
            CanCancel = canCancel;
        }
    }
}

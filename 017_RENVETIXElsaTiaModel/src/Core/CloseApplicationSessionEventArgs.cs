/*
 * Event data for closing an application session, which lets a handler veto the close only when the
 * code raising the event allows it.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Core
{
    public class CloseApplicationSessionEventArgs : EventArgs
    {
        public bool IsCancelled { get; private set; }
        public bool CanCancel { get; }

        /// <summary>
        /// Throws InvalidOperationException when CanCancel is false, so IsCancelled can become true
        /// only if the constructor got canCancel true; nothing resets it to false.
        /// </summary>
        public void Cancel()
        {
            if ( !CanCancel)
            {
                throw new InvalidOperationException("Operation cannot be cancelled. Check CanCancel property".NlsNeutral());
            }
            IsCancelled = true;
        }

        public CloseApplicationSessionEventArgs( bool canCancel) : base()
        {
            CanCancel = canCancel;
        }
    }
}

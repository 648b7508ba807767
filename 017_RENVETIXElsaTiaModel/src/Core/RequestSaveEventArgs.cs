using System;
using System.CodeDom.Compiler;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Core
{
    /// <summary>
    /// EventArgs type for <see cref="ProjectSession.RequestSave"/> event
    /// </summary>
    /// <remarks>An instance if this class can be used to cancel the save operation</remarks>
    public class RequestSaveEventArgs : ProjectSessionEventArgs
    {
        /// <summary>
        /// True if the operation can be cancelled
        /// </summary>
        /// <remarks>If this property is False, saving is unconditional and cannot be cancelled, eg because a project merge is taking place</remarks>
        public bool CanCancel { get; private set; }

        /// <summary>
        /// True if the subscriber calls <see cref="Cancel"/>
        /// </summary>
        public bool IsCancelled { get; private set; }

        /// <summary>
        /// Call this method to cancel the save operation
        /// </summary>
        public void Cancel()
        {
            // Subscribers must check CanCancel first. When cancelling is not allowed, this throws
            // and IsCancelled stays false.
            if (!CanCancel) 
                throw new InvalidOperationException("Operation cannot be cancelled. Check CanCancel property.".NlsNeutral());
            IsCancelled = true;
        }

        /// <summary>
        /// Method that invoked the event
        /// </summary>
        public RequestSaveReason Reason { get; }

        /// <summary>
        /// CanCancel and Reason are fixed here. Only IsCancelled can change later, through Cancel.
        /// </summary>
        public RequestSaveEventArgs(ProjectSession session, bool canCancel, RequestSaveReason reason)
            : base(session)
        {
            this.CanCancel = canCancel;
            this.Reason = reason;
        }
    }

}

/*
 * Event data for closing a project session, in which cancelling is allowed only when the creator
 * passed canCancel.
 */
namespace RENVETIX.ElsaTia.UI
{
	using System;
	using RENVETIX.ElsaTia.Common;

	public class CloseProjectUiSessionEventArgs : ProjectUiSessionEventArgs
	{
		private bool _Cancel;

		public bool CanCancel { get; }

		public bool Cancel
		{
			get
			{
				return this._Cancel;
			}
			set
			{
				// Any assignment, even false, throws when CanCancel is false.
				if (!this.CanCancel)
					throw new InvalidOperationException("Operation cannot be cancelled. Check CanCancel property.".NlsNeutral());

				this._Cancel = value;
			}
		}

		public CloseProjectUiSessionEventArgs(ProjectUiSession session, bool canCancel) : base(session)
		{
			this.CanCancel = canCancel;
		}
	}
}

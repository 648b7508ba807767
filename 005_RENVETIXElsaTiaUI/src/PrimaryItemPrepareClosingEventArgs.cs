/*
 * Event data sent before a primary item closes, carrying the close reason and a Cancel flag that
 * handlers may set only when CanCancel is true.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
	public class PrimaryItemPrepareClosingEventArgs : PrimaryItemEventArgs
	{
		public FloatableItem.CloseReason CloseReason { get; }
		private bool _Cancel;

		public bool CanCancel { get; }
		public bool Cancel
		{
			get { return _Cancel; }
			set
			{
				// Setting Cancel throws InvalidOperationException whenever CanCancel is false,
				// even when the new value is false. The constructor writes the field directly and
				// skips this check.
				if (!CanCancel) throw new System.InvalidOperationException("Operation cannot be canceled. Check CanCancel property.".NlsNeutral());
				_Cancel = value;
			}
		}

		public PrimaryItemPrepareClosingEventArgs(PrimaryItem item, FloatableItem.CloseReason closeReason, bool canCancel, bool cancel) : base(item)
		{
			CloseReason = closeReason;
			CanCancel = canCancel;
            _Cancel = cancel;
        }

	}
}

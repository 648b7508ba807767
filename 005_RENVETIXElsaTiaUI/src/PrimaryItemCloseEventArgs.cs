/*
 * Event data naming a closed primary item together with the FloatableItem.CloseReason for the
 * close.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI
{
	public class PrimaryItemCloseEventArgs : PrimaryItemEventArgs
	{
		public FloatableItem.CloseReason CloseReason { get; }

		public PrimaryItemCloseEventArgs(PrimaryItem item, FloatableItem.CloseReason closeReason) : base(item)
		{
			CloseReason = closeReason;
		}

	}
}

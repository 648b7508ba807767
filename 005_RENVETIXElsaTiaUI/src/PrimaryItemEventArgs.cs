/*
 * Event data carrying one primary item; the constructor checks the item with
 * Contract.RequiresNotNull.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
	public class PrimaryItemEventArgs : EventArgs
	{
		public PrimaryItem Item { get; }

		public PrimaryItemEventArgs(PrimaryItem item)
		{
			Contract.RequiresNotNull(item, nameof(item));
			Item = item;
		}
	}
}

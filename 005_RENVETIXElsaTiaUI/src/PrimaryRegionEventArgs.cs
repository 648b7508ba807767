/*
 * Event data carrying one primary region; the constructor checks the region with
 * Contract.RequiresNotNull.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
	public class PrimaryRegionEventArgs : EventArgs
	{
		public IPrimaryRegion Region { get; }

		public PrimaryRegionEventArgs(IPrimaryRegion region)
		{
			Contract.RequiresNotNull(region, nameof(region));
			Region = region;
		}
	}
}

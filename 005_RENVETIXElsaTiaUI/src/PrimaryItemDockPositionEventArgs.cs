/*
 * Event data for the dock and move events that pairs an item with its target region; a null region
 * throws when the object is constructed.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
  public class PrimaryItemDockPositionEventArgs : PrimaryItemEventArgs {
    public IPrimaryRegion Region { get; }

    public PrimaryItemDockPositionEventArgs(PrimaryItem item, IPrimaryRegion region)
      : base(item)
    {
      Contract.RequiresNotNull(region, "region");
      Region = region;
    }
  }
}

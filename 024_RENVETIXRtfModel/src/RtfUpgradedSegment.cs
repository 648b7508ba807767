/*
 * Uses explicit original start or end positions when set; otherwise it takes them from the first
 * or last text fragment, and falls back to 0 when there is no fragment.
 */
namespace RENVETIX.RtfModel
{
	public abstract class RtfUpgradedSegment : RtfBasicSegment
	{
		public override int OriginalStartIndex
		{
			get
			{
				if (_OriginalStartIndex != null)
					return base.OriginalStartIndex;

				RtfTextFragment firstTextFragment = this.FirstTextFragment();
				return firstTextFragment == null ? base.OriginalStartIndex : firstTextFragment.OriginalStartIndex;
			}
		}

		public override int OriginalEndIndex
		{
			get
			{
				if (_OriginalEndIndex != null)
					return base.OriginalEndIndex;

				RtfTextFragment lastTextFragment = this.LastTextFragment();
				return lastTextFragment == null ? base.OriginalEndIndex : lastTextFragment.OriginalEndIndex;
			}
		}
	}
}

/*
 * Declares segment references by index and replacing the segments between two such references.
 */
using System.Collections.Generic;

namespace RENVETIX.RtfModel {
	public interface IRtfMainSegmentContainer {

		RtfMainSegmentRef SegmentRef(int containerSegmentIndex);

		void ReplaceSegments(RtfMainSegmentRef fromRef, RtfMainSegmentRef toRef, IEnumerable<RtfSegment> replacingSegments);

	}

}

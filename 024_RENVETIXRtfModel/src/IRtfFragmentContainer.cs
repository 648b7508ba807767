/*
 * Declares a bool-returning callback walk over a container's text fragments.
 */
using System;

namespace RENVETIX.RtfModel {
	public interface IRtfFragmentContainer {

		bool WithAllTextFragmentsDoWhile(Func<RtfTextFragment, bool> action);

	}

}

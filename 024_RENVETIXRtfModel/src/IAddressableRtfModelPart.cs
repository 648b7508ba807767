/*
 * Exposes a model part's valid start and end index and its base paragraph.
 */
namespace RENVETIX.RtfModel {
	public interface IAddressableRtfModelPart {

		int ValidStartIndex { get; }

		int ValidEndIndex { get; }

		RtfParagraph BaseParagraph { get; }

	}
}

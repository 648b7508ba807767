/*
 * Preview visual with a second vertical offset and height.
 */
namespace RENVETIX.ElsaTia.UI.Documents.Preview {
	public interface ICoocurringPreviewVisual : IPreviewVisual {
		double VerticalCoocLocationOffset { get; }
		double CoocLocationHeight { get; }
	}
}

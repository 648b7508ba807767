/*
 * Holds options for BinaryDocumentDestination; its image converter may be null.
 */
namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	public struct BinaryDocumentDestinationParameters
	{
		public IImageDestinationConverter ImageDestinationConverter
		{ get; set; }
	}
}

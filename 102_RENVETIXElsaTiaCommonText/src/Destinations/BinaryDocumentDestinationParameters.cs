/*
 * Options for BinaryDocumentDestination; by default no image converter is set.
 */
using JetBrains.Annotations;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
    public struct BinaryDocumentDestinationParameters
    {
        [CanBeNull]
        public IImageDestinationConverter ImageDestinationConverter { get; set; }
    }
}

#pragma warning disable 1591
using RENVETIX.ElsaTia.Common.Text.Generation;
namespace RENVETIX.ElsaTia.Common.Text
{
    /// <summary>
    /// Generic data source. Can be used in an adapter pattern to push generator data to the consumer.
    /// </summary>
    public interface ISource
    {
        /// <summary>
        /// Pushes the entire document into the builder in one call.
        /// </summary>
        void Emit(DocumentBuilder builder);
    }
}

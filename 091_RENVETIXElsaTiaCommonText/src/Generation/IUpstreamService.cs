namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    /// <summary>
    /// Marks a service that a source offers to the destinations downstream of it, found through
    /// <see cref="IUpstreamContext.GetService{TService}"/>.
    /// </summary>
    public interface IUpstreamService
    {
    }
}

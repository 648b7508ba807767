namespace RENVETIX.ElsaTia.Common.Services
{
    /// <summary>
    /// Marks a service of which a <see cref="ServiceRegistry"/> holds one instance per
    /// interface, registered with RegisterSingletonService and found with GetSingletonService.
    /// </summary>
    public interface ISingletonService
    {
    }
}

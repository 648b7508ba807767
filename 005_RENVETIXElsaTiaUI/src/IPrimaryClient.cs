/*
 * Contract for a client that is given a PrimaryItem through Initialize and then exposes it.
 */
namespace RENVETIX.ElsaTia.UI;

public interface IPrimaryClient
{
    void Initialize(PrimaryItem primaryItem);

    PrimaryItem PrimaryItem { get; }
}

/*
 * Exposes diagnostics for each object cache of a repository.
 */
using System.Collections.Generic;
namespace RENVETIX.ElsaTia.Model.Internals
{
    public interface IObjectRepositoryDiagnostics
    {
        IEnumerable<IObjectCacheDiagnostics> ObjectCaches { get; }
    }
}

/*
 * Asynchronous service contracts, with and without a result, each taking parameters and an
 * optional cancellation token and inheriting QueryMerit.
 */
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Services
{
    public interface IAsyncService<in TParameters> : IServiceBase<TParameters>
    {
        Task ExecuteAsync(TParameters parameters, CancellationToken cancellationToken = default(CancellationToken));
    }

    public interface IAsyncService<in TParameters, TResult> : IServiceBase<TParameters>
    {
        Task<TResult> ExecuteAsync(TParameters parameters, CancellationToken cancellationToken = default(CancellationToken));
    }
}

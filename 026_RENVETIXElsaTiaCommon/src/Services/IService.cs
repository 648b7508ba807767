/*
 * Synchronous service contracts, with and without a result; TParameters is contravariant and
 * TResult covariant.
 */
namespace RENVETIX.ElsaTia.Common.Services
{
    public interface IService<in TParameters> : IServiceBase<TParameters>
    {
        void Execute( TParameters parameters );
    }

    public interface IService<in TParameters,out TResult> : IServiceBase<TParameters>
    {
        TResult Execute( TParameters parameters);
    }
}

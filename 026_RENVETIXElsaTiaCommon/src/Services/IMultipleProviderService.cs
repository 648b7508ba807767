/*
 * Service contract that executes with parameters, returns nothing, and inherits QueryMerit.
 */
namespace RENVETIX.ElsaTia.Common.Services
{
    public interface IMultipleProviderService<in TParameters>: IServiceBase<TParameters>
    {
        void Execute( TParameters parameters );
    }
}

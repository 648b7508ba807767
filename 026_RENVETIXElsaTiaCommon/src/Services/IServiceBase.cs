/*
 * Base service contract that reports a ServiceMerit for the given parameters.
 */
namespace RENVETIX.ElsaTia.Common.Services
{
    public interface IServiceBase<in TParameters>
    {
        ServiceMerit QueryMerit( TParameters parameters );
    }
}

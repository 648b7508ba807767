/*
 * Pairs a service with its merit, and in the second form with a result, so that callers can tell
 * whether any service ran.
 */
namespace RENVETIX.ElsaTia.Common.Services
{
    public struct ServiceResult<TService>
    {
        public TService Service { get; }

        public ServiceMerit Merit { get; }

        public ServiceResult(TService service, ServiceMerit merit)
        {
            Service = service;
            Merit = merit;
        }

        /// <summary>
        /// For a reference-type TService, a result built with a service reports true, while Empty
        /// (the default struct, whose service is null) reports false.
        /// </summary>
        public bool WasExecuted => Service != null;

        public static readonly ServiceResult<TService> Empty = default;
    }

    public struct ServiceResult<TService, TResult>
    {
        public TService Service { get; }

        public ServiceMerit Merit { get; }

        public TResult Result { get; }

        public ServiceResult(TService service, ServiceMerit merit, TResult result)
        {
            Service = service;
            Merit = merit;
            Result = result;
        }

        public bool WasExecuted => Service != null;

        public static readonly ServiceResult<TService, TResult> Empty = default;
    }
}

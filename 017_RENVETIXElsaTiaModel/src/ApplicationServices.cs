using System;
using System.Collections.Concurrent;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Application wide registry of services, looked up by their contract type (for instance a
    /// delegate type). The part that implements a contract registers it at start.
    /// </summary>
    public static class ApplicationServices
    {
        private static readonly ConcurrentDictionary<Type, object> Services = new ConcurrentDictionary<Type, object>();

        /// <summary>
        /// Registers the implementation of the contract <typeparamref name="TService"/>; a later
        /// registration of the same contract replaces the earlier one.
        /// </summary>
        public static void RegisterService<TService, TImplementation>(TImplementation implementation)
            where TImplementation : class, TService
        {
            Contract.RequiresNotNull(implementation, nameof(implementation));
            Services[typeof(TService)] = implementation;
        }

        /// <summary>
        /// The registered implementation of the contract <typeparamref name="TService"/>.
        /// </summary>
        /// <exception cref="InvalidOperationException">No implementation is registered.</exception>
        public static TService GetService<TService>() where TService : class
        {
            if (Services.TryGetValue(typeof(TService), out var service))
                return (TService)service;

            throw new InvalidOperationException(string.Format("No service registered for {0}".NlsNeutral(), typeof(TService).FullName));
        }
    }
}

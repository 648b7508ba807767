using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Services
{
    /// <summary>
    /// Finds services by the type they are registered under. Several providers may share one
    /// registration type; each call asks them for their <see cref="ServiceMerit"/> for the given
    /// parameters and uses the first capable one with the highest merit. Singleton services are
    /// held one per interface. Thread-safe.
    /// </summary>
    public sealed class ServiceRegistry
    {
        /// <summary>
        /// The registry of the application.
        /// </summary>
        public static ServiceRegistry Global { get; } = new ServiceRegistry();

        private readonly object Lock = new object();

        private readonly Dictionary<Type, List<object>> Services = new Dictionary<Type, List<object>>();

        private readonly Dictionary<Type, ISingletonService> SingletonServices = new Dictionary<Type, ISingletonService>();

        /// <summary>
        /// Adds <paramref name="service"/> as one more provider for <paramref name="registrationType"/>.
        /// Providers registered earlier win between equal merits.
        /// </summary>
        /// <exception cref="ArgumentException">The service is not of the registration type.</exception>
        public void RegisterService(Type registrationType, object service)
        {
            ArgumentNullException.ThrowIfNull(registrationType);
            ArgumentNullException.ThrowIfNull(service);
            if (!registrationType.IsInstanceOfType(service))
            {
                throw new ArgumentException($"{service.GetType()} is not a {registrationType}.", nameof(service));
            }

            lock (Lock)
            {
                if (!Services.TryGetValue(registrationType, out var providers))
                {
                    providers = new List<object>();
                    Services.Add(registrationType, providers);
                }

                providers.Add(service);
            }
        }

        /// <summary>
        /// The first service with the highest merit for the parameters, or null if no registered
        /// service is capable.
        /// </summary>
        public TService GetService<TService, TParameters>(TParameters parameters)
            where TService : class, IServiceBase<TParameters>
        {
            return GetService<TService, TParameters>(parameters, out _);
        }

        /// <summary>
        /// The first service with the highest merit for the parameters, or null (with merit
        /// <see cref="ServiceMerit.Uncapable"/>) if no registered service is capable.
        /// </summary>
        public TService GetService<TService, TParameters>(TParameters parameters, out ServiceMerit serviceMerit)
            where TService : class, IServiceBase<TParameters>
        {
            TService best = null;
            serviceMerit = ServiceMerit.Uncapable;
            foreach (var (service, merit) in CapableProviders<TService, TParameters>(parameters))
            {
                if (best == null || merit.IsPreferredOver(serviceMerit))
                {
                    best = service;
                    serviceMerit = merit;
                }
            }

            return best;
        }

        /// <summary>
        /// Executes the best service for the parameters; <see cref="ServiceResult{TService}.Empty"/>
        /// if none is capable.
        /// </summary>
        public ServiceResult<TService> ExecuteService<TService, TParameters>(TParameters parameters)
            where TService : class, IService<TParameters>
        {
            var service = GetService<TService, TParameters>(parameters, out var merit);
            if (service == null)
            {
                return ServiceResult<TService>.Empty;
            }

            service.Execute(parameters);
            return new ServiceResult<TService>(service, merit);
        }

        /// <summary>
        /// Executes the best service for the parameters and hands back its result;
        /// <see cref="ServiceResult{TService, TResult}.Empty"/> if none is capable.
        /// </summary>
        public ServiceResult<TService, TResult> ExecuteService<TService, TParameters, TResult>(TParameters parameters)
            where TService : class, IService<TParameters, TResult>
        {
            var service = GetService<TService, TParameters>(parameters, out var merit);
            if (service == null)
            {
                return ServiceResult<TService, TResult>.Empty;
            }

            return new ServiceResult<TService, TResult>(service, merit, service.Execute(parameters));
        }

        /// <summary>
        /// Executes every capable provider, highest merit first (registration order between equal
        /// merits), and returns one result per executed provider.
        /// </summary>
        public IEnumerable<ServiceResult<TService>> ExecuteMultipleProviderService<TService, TParameters>(TParameters parameters)
            where TService : class, IMultipleProviderService<TParameters>
        {
            var results = new List<ServiceResult<TService>>();
            foreach (var (service, merit) in CapableProviders<TService, TParameters>(parameters).OrderByDescending(p => p.Merit))
            {
                service.Execute(parameters);
                results.Add(new ServiceResult<TService>(service, merit));
            }

            return results;
        }

        /// <summary>
        /// Makes <paramref name="service"/> the instance of <typeparamref name="TService"/>,
        /// replacing one registered before.
        /// </summary>
        public void RegisterSingletonService<TService>(TService service)
            where TService : class, ISingletonService
        {
            ArgumentNullException.ThrowIfNull(service);
            lock (Lock)
            {
                SingletonServices[typeof(TService)] = service;
            }
        }

        /// <summary>
        /// Removes the instance of <typeparamref name="TService"/>, if any.
        /// </summary>
        public void DeregisterSingletonService<TService>()
            where TService : class, ISingletonService
        {
            lock (Lock)
            {
                SingletonServices.Remove(typeof(TService));
            }
        }

        /// <summary>
        /// The instance of <typeparamref name="TService"/>, or null if none is registered.
        /// </summary>
        public TService GetSingletonService<TService>()
            where TService : class, ISingletonService
        {
            lock (Lock)
            {
                return SingletonServices.TryGetValue(typeof(TService), out var service) ? (TService)service : null;
            }
        }

        /// <summary>
        /// The providers registered under <typeparamref name="TService"/> that report a capable
        /// merit, in registration order. The list is copied under the lock, and merits are queried
        /// outside it.
        /// </summary>
        private List<(TService Service, ServiceMerit Merit)> CapableProviders<TService, TParameters>(TParameters parameters)
            where TService : class, IServiceBase<TParameters>
        {
            object[] providers;
            lock (Lock)
            {
                providers = Services.TryGetValue(typeof(TService), out var list) ? list.ToArray() : Array.Empty<object>();
            }

            var result = new List<(TService, ServiceMerit)>();
            foreach (TService service in providers)
            {
                var merit = service.QueryMerit(parameters);
                if (merit.IsCapable)
                {
                    result.Add((service, merit));
                }
            }

            return result;
        }
    }
}

/*
 * Describes a session: its current library, user, project, id, startup time, a concurrent bag of
 * custom properties and a service registry. Services are registered by type and then looked up or
 * run with a parameter object.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;

using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.Core
{
    public interface ISession
    {
        ProjectLibrary CurrentLibrary { get; }
        User CurrentUser { get; set; }
        Project Project { get; }
        Guid Id { get; }
        DateTime Startup { get; }
        /// <summary>
        /// Keys and values are plain objects, so callers must use equal keys to find each other's
        /// entries.
        /// </summary>
        ConcurrentDictionary<object, object> CustomProperties { get; }
        ServiceRegistry ServiceRegistry { get; }

        void RegisterService(Type registrationType, object service);

        /// <summary>
        /// The generic constraints tie each service type to the parameter type it accepts, and for
        /// ExecuteService also to its result type.
        /// </summary>
        TService GetService<TService, TParameters>(TParameters parameters) where TService : class, IServiceBase<TParameters>;
        /// <summary>
        /// Same lookup as above, also reporting the found service's merit through the out
        /// parameter.
        /// </summary>
        TService GetService<TService, TParameters>(TParameters parameters, out ServiceMerit serviceMerit) where TService : class, IServiceBase<TParameters>;
        ServiceResult<TService, TResult> ExecuteService<TService, TParameters, TResult>(TParameters parameters) where TService : class, IService<TParameters, TResult>;
        ServiceResult<TService> ExecuteService<TService, TParameters>(TParameters parameters) where TService : class, IService<TParameters>;
        IEnumerable<ServiceResult<TService>> ExecuteMultipleProviderService<TService, TParameters>(TParameters parameters) where TService : class, IMultipleProviderService<TParameters>;
    }
}

/*
 * Declares an asynchronous call that sends a protobuf request and returns the parsed response
 * paired with a DataSource, honouring a CacheMode and a maximum wait, and exposes one shared
 * dispatcher. Global asks the service registry for a registered dispatcher. Whenever that lookup
 * yields null, it calls Setup, which builds an AsyncRequestDispatcher with 250, registers it and
 * logs the registration.
 */
using Google.Protobuf;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Implementations;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;

public interface IAsyncRequestDispatcher : ISingletonService
{
    public const string RequestKeyPrefix = "Requests/";
    public const string ResponseKeyPrefix = "Responses/";

    Task<Tuple<TResponse, DataSource>> ExecuteAsync<TRequest, TResponse>(TRequest request, MessageParser<TResponse> responseParser, CacheMode cacheMode, TimeSpan maxWaitTime, IProgress<IMultiLevelProgress>? progress = null, CancellationToken cancellationToken = default)
        where TRequest : IMessage
        where TResponse : IMessage<TResponse>, ICloudProgress;

    public static IAsyncRequestDispatcher Global => ServiceRegistry.Global.GetSingletonService<IAsyncRequestDispatcher>() ?? Setup();
    
    public static IAsyncRequestDispatcher Setup()
    {
        IAsyncRequestDispatcher service = new AsyncRequestDispatcher(250);
        ServiceRegistry.Global.RegisterSingletonService(service);
        NLog.LogManager.GetCurrentClassLogger().Info("Registered Async Request Dispatcher.");
        return service;
    }
}

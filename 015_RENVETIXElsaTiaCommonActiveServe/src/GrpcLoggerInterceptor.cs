/*
 * Wraps every unary and server-streaming gRPC handler so that the method name is logged at Debug
 * level before and after the call. Any exception is logged at Error level and then rethrown
 * unchanged. The server adds it to the gRPC interceptor list, so dependency injection supplies the
 * logger.
 */
using System;
using System.Threading.Tasks;
using Grpc.Core;
using Grpc.Core.Interceptors;
using Microsoft.Extensions.Logging;

namespace RENVETIX.ElsaTia.Common.ActiveServerPages
{
    public class GrpcLoggerInterceptor : Interceptor
    {
        private readonly ILogger<GrpcLoggerInterceptor> _logger;

        public GrpcLoggerInterceptor(ILogger<GrpcLoggerInterceptor> logger)
        {
            _logger = logger;
        }

        public override async Task<TResponse> UnaryServerHandler<TRequest, TResponse>(TRequest request,
            ServerCallContext context, UnaryServerMethod<TRequest, TResponse> continuation)
        {
            _logger.LogDebug("Before gRPC call {Method}", context.Method);
            try
            {
                // The "After" entry is written only when the handler completes without throwing,
                // so a failed call leaves a "Before" entry followed by an "Error" entry.
                var result = await continuation(request, context);
                _logger.LogDebug("After gRPC call {Method}", context.Method);
                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error thrown by {Method}", context.Method);

                // A bare throw keeps the original stack trace and passes the same exception on to
                // the gRPC framework.
                throw;
            }
        }

        public override async Task ServerStreamingServerHandler<TRequest, TResponse>(TRequest request,
            IServerStreamWriter<TResponse> responseStream, ServerCallContext context,
            ServerStreamingServerMethod<TRequest, TResponse> continuation)
        {
            _logger.LogDebug("Before gRPC call {Method}", context.Method);
            try
            {
                // For server streaming, "After" is logged only once the handler has returned,
                // which is after it has finished writing all of its responses.
                await continuation(request, responseStream, context);
                _logger.LogDebug("After gRPC call {Method}", context.Method);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error thrown by {Method}", context.Method);

                throw;
            }
        }
    }
}

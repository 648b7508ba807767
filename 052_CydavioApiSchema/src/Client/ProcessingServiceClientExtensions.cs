/*
 * Builds a gRPC client for the processing service from a URL string, picking channel credentials
 * from the scheme and rejecting any other prefix with an ArgumentException. The optional logger
 * only receives debug messages around channel creation and does not change the result.
 */
using System.Runtime.CompilerServices;
using Grpc.Core;
using Grpc.Net.Client;
using Cydavio.Api.Schema;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;
using Cydavio.Api.Schema.Client.Token;
using Cydavio.Api.Schema.Server;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;


namespace Cydavio.Api.Schema.Client;

public static class ProcessingServiceClientExtensions
{
    /// <summary>
    /// Creates a gRPC client using the given connection string
    /// </summary>
    /// <exception cref="ArgumentException"></exception>
    public static ProcessingService.ProcessingServiceClient CreateGrpcClient(this string connectionString, ILogger? log = null)
    {
        if (log is not null)
            log.LogDebug("Creating processing service for {ConnectionString}", connectionString);
        if (connectionString.StartsWith("http://") || connectionString.StartsWith("https://"))
        {
            var credentials = connectionString.StartsWith("http://") ? ChannelCredentials.Insecure : ChannelCredentials.SecureSsl;
            if (log is not null) log.LogDebug("Creating gRPC channel");
            
            // Setting both size limits to null removes the channel's own caps on received and sent
            // message sizes, so large payloads are not rejected client-side.
            var channelOptions = new GrpcChannelOptions
            {
                Credentials = credentials,
                MaxReceiveMessageSize = null,
                MaxSendMessageSize = null
            };
            
            GrpcChannel? processingChannel = GrpcChannel.ForAddress(connectionString, channelOptions);
            if (log is not null) log.LogDebug("gRPC channel created successfully");
            
            return new ProcessingService.ProcessingServiceClient(processingChannel);
        }
        else
        {
            throw new ArgumentException("Connection string must start with 'http://' or 'https://'.", nameof(connectionString));
        }
    }
}

/*
 * Fetches the text value of a named secret from AWS Secrets Manager, always asking for the version
 * staged as AWSCURRENT and creating a fresh client for the region taken from the environment on
 * each call.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Amazon;
using Amazon.SecretsManager;
using Amazon.SecretsManager.Model;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.ProcessingCloud.Implementations.Internal;

public class AmazonSecretsManager : ISecretsManager, ISingletonService
{
    public async Task<string> GetSecretAsync(string secretName, CancellationToken cancellationToken = default)
    {
        // AWS_REGION wins over AWS_DEFAULT_REGION; if neither is set the call fails before any
        // client is built.
        var region = Environment.GetEnvironmentVariable("AWS_REGION") ??
                     Environment.GetEnvironmentVariable("AWS_DEFAULT_REGION") ??
                     throw new InvalidOperationException("Environment variable AWS_REGION not set");

        var config = RegionEndpoint.GetBySystemName(region);
        // The client lives only for this call and is disposed when the method returns.
        using var client = new AmazonSecretsManagerClient(config);

        var request = new GetSecretValueRequest
        {
            SecretId = secretName,
            VersionStage = "AWSCURRENT" // Specify the secret version/stage
        };

        // Any exception from the service call, including cancellation, reaches the caller
        // unchanged.
        try
        {
            var response = await client.GetSecretValueAsync(request, cancellationToken);
            return response.SecretString;
        }
        catch (Exception)
        {
            throw;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Amazon;
using Amazon.CognitoIdentity;
using Amazon.CognitoIdentity.Model;
using Amazon.Runtime;
using NLog;
using RENVETIX.ElsaTia.Common.Configuration;

namespace RENVETIX.ElsaTia.Common.Licensing;

/// <summary>
/// Turns an identity token into temporary Cognito credentials, resolving the issuer key from the
/// backend stage.
/// </summary>
public static class AuthorizationTokensCognitoExtensions
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    // Exchange our own JWT for AWS Cognito credentials by the Cognito Identity Pool.
    public static async Task<Credentials?> GetCognitoCredentialsAsync(this string identityToken, BackendStage backendStage, 
        CancellationToken cancellationToken = default)
    {
        // Every failure, including a missing configuration key or cancellation, is logged as fatal
        // and ends as a null return instead of an exception.
        try
        {
            // Picks the configuration key suffix, so Production reads "Auth0.Issuer" and Staging
            // reads "Auth0.Issuer.Staging".
            var stage = backendStage switch
            {
                BackendStage.Production => "", // NOTE: for legacy reasons, the stage isn't added to the name for production
                BackendStage.Staging => ".Staging",
                BackendStage.Testing => ".Testing",
                _ => throw new ArgumentOutOfRangeException(nameof(backendStage), backendStage, null)
            };

            // Create a new AmazonCognitoIdentityClient
            var client = new AmazonCognitoIdentityClient(new AnonymousAWSCredentials(), RegionEndpoint.EUCentral1);

            // Get the Identity Pool Id and Auth0 Issuer from the configuration
            var identityPoolId = ApplicationConfiguration.GetKey("AWS.Cognito.Identity.Pool.Id");
            if (identityPoolId is null || string.IsNullOrWhiteSpace(identityPoolId))
            {
                throw new InvalidOperationException("AWS Cognito Identity Pool Id is not configured.");
            }

            // The issuer is the login provider key in the logins map, so it has to match the
            // provider name the identity pool expects.
            var auth0Issuer = ApplicationConfiguration.GetKey($"Auth0.Issuer{stage}");
            if (auth0Issuer is null || string.IsNullOrWhiteSpace(auth0Issuer))
            {
                throw new InvalidOperationException("Auth0 Issuer is not configured."); // The issuer is what Auth0 calls us
            }

            // Create a new logins dictionary
            var logins = new Dictionary<string, string>
            {
                { auth0Issuer, identityToken }
            };

            // Create a GetIdRequest object
            var getIdRequest = new GetIdRequest
            {
                IdentityPoolId = identityPoolId,
                Logins = logins
            };

            // Get the identity id from cognito
            var cognitoIdentity = await client.GetIdAsync(getIdRequest, cancellationToken);

            // The same logins map is sent again below, because getting credentials needs the token
            // as well as the identity id.
            if (cognitoIdentity is null)
            {
                throw new InvalidOperationException("Failed to get identity id from cognito.");
            }

            // Get the cognito credentials
            var response = await client.GetCredentialsForIdentityAsync(cognitoIdentity.IdentityId, logins, cancellationToken);

            return response.Credentials;
        }
        catch (Exception ex)
        {
            Log.Fatal(ex, "Error in fetching cognito credentials.");
        }

        // Callers have to treat null as "no credentials" and cannot tell a configuration error
        // from a Cognito error.
        return null;
    }
}

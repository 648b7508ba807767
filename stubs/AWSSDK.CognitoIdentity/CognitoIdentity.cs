// Stand-in for the AWS SDK's Cognito Identity client, which no registry serves. Sign-in can't be
// had here: the client's calls fail with AmazonServiceException, as they do when the service
// can't be reached, so the callers' own "no credentials" path runs.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Amazon.CognitoIdentity.Model;
using Amazon.Runtime;

namespace Amazon.CognitoIdentity
{
    /// <summary>Stands in for the client of the Cognito identity pools.</summary>
    public class AmazonCognitoIdentityClient : IDisposable
    {
        /// <summary>Keeps the credentials and region that the caller gives.</summary>
        public AmazonCognitoIdentityClient(AWSCredentials credentials, RegionEndpoint region)
        {
            Credentials = credentials;
            Region = region;
        }

        /// <summary>The credentials that the client was made with.</summary>
        public AWSCredentials Credentials { get; }

        /// <summary>The region that the client was made for.</summary>
        public RegionEndpoint Region { get; }

        /// <summary>Fails: the identity service can't be reached here.</summary>
        public Task<GetIdResponse> GetIdAsync(GetIdRequest request, CancellationToken cancellationToken = default)
            => Task.FromException<GetIdResponse>(new AmazonServiceException("The Cognito identity service can't be reached."));

        /// <summary>Fails: the identity service can't be reached here.</summary>
        public Task<GetCredentialsForIdentityResponse> GetCredentialsForIdentityAsync(string identityId, Dictionary<string, string> logins, CancellationToken cancellationToken = default)
            => Task.FromException<GetCredentialsForIdentityResponse>(new AmazonServiceException("The Cognito identity service can't be reached."));

        public void Dispose()
        {
        }
    }
}

namespace Amazon.CognitoIdentity.Model
{
    /// <summary>The request for an identity id of an identity pool.</summary>
    public class GetIdRequest
    {
        public string? IdentityPoolId { get; set; }
        public Dictionary<string, string>? Logins { get; set; }
    }

    /// <summary>The identity id that the pool gives.</summary>
    public class GetIdResponse : AmazonWebServiceResponse
    {
        public string? IdentityId { get; set; }
    }

    /// <summary>The temporary credentials of an identity.</summary>
    public class GetCredentialsForIdentityResponse : AmazonWebServiceResponse
    {
        public Credentials? Credentials { get; set; }
        public string? IdentityId { get; set; }
    }

    /// <summary>Temporary AWS credentials.</summary>
    public class Credentials
    {
        public string? AccessKeyId { get; set; }
        public string? SecretKey { get; set; }
        public string? SessionToken { get; set; }
        public DateTime Expiration { get; set; }
    }
}

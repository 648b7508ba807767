// Stand-in for Tweetinvi's client (namespace Tweetinvi and its parameters, sign-in store,
// exceptions and extensions), which no registry serves: only what part 030 calls. The client talks
// to Twitter's API, which can't be had here: every request fails with a TwitterException, as one
// to an unreachable service does. Nothing is answered from canned tweets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Tweetinvi.Auth;
using Tweetinvi.Exceptions;
using Tweetinvi.Models;
using Tweetinvi.Parameters;

namespace Tweetinvi
{
    /// <summary>The client of Twitter's API, signed with its credentials.</summary>
    public class TwitterClient
    {
        /// <summary>The credentials that the requests are signed with.</summary>
        public ITwitterCredentials Credentials { get; }

        /// <summary>The requests about users.</summary>
        public UsersClient Users { get; }

        /// <summary>The search requests.</summary>
        public SearchClient Search { get; }

        /// <summary>The requests about the client's limits.</summary>
        public RateLimitsClient RateLimits { get; }

        /// <summary>The sign-in requests.</summary>
        public AuthClient Auth { get; }

        public TwitterClient(ITwitterCredentials credentials)
        {
            Credentials = credentials;
            Users = new UsersClient();
            Search = new SearchClient();
            RateLimits = new RateLimitsClient();
            Auth = new AuthClient();
        }

        internal static TwitterException Unreachable(string request) =>
            new TwitterException("Twitter's API can't be reached (" + request + ").");

        /// <summary>The requests about users.</summary>
        public class UsersClient
        {
            /// <summary>The user that the credentials belong to.</summary>
            public Task<IAuthenticatedUser> GetAuthenticatedUserAsync() =>
                Task.FromException<IAuthenticatedUser>(Unreachable("account/verify_credentials"));
        }

        /// <summary>The search requests.</summary>
        public class SearchClient
        {
            /// <summary>The posts that match the search.</summary>
            public Task<ITweet[]> SearchTweetsAsync(ISearchTweetsParameters parameters) =>
                Task.FromException<ITweet[]>(Unreachable("search/tweets"));

            /// <summary>The posts that match the query.</summary>
            public Task<ITweet[]> SearchTweetsAsync(string query) =>
                Task.FromException<ITweet[]>(Unreachable("search/tweets"));
        }

        /// <summary>The requests about the client's limits.</summary>
        public class RateLimitsClient
        {
            /// <summary>The client's limits.</summary>
            public Task<ICredentialsRateLimits> GetRateLimitsAsync() =>
                Task.FromException<ICredentialsRateLimits>(Unreachable("application/rate_limit_status"));
        }

        /// <summary>The sign-in requests.</summary>
        public class AuthClient
        {
            /// <summary>Starts a sign-in that returns to the callback address.</summary>
            public Task<IAuthenticationRequest> RequestAuthenticationUrlAsync(string callbackUrl) =>
                Task.FromException<IAuthenticationRequest>(Unreachable("oauth/request_token"));

            /// <summary>Completes a sign-in with the verifier that the callback carried.</summary>
            public Task<ITwitterCredentials> RequestCredentialsAsync(IRequestCredentialsParameters parameters) =>
                Task.FromException<ITwitterCredentials>(Unreachable("oauth/access_token"));
        }
    }

    /// <summary>The older static search.</summary>
    public static class Search
    {
        /// <summary>The posts that match the search; null when the request fails, as here.</summary>
        public static IEnumerable<ITweet> SearchTweets(ISearchTweetsParameters parameters) => null;

        /// <summary>The posts that match the query; null when the request fails, as here.</summary>
        public static IEnumerable<ITweet> SearchTweets(string query) => null;

        /// <summary>Search parameters for a query.</summary>
        public static ISearchTweetsParameters CreateTweetSearchParameter(string query) => new SearchTweetsParameters(query);
    }
}

namespace Tweetinvi.Parameters
{
    /// <summary>Which posts a search returns.</summary>
    public enum TweetSearchType
    {
        All,
        OriginalTweetsOnly,
        RetweetsOnly,
    }

    /// <summary>A search for posts.</summary>
    public interface ISearchTweetsParameters
    {
        string Query { get; set; }
        SearchResultType? SearchType { get; set; }
        TweetSearchType? TweetSearchType { get; set; }
        bool? IncludeEntities { get; set; }
        int PageSize { get; set; }
        int MaximumNumberOfResults { get; set; }
    }

    /// <summary>A search for posts.</summary>
    public class SearchTweetsParameters : ISearchTweetsParameters
    {
        public string Query { get; set; }
        public SearchResultType? SearchType { get; set; }
        public TweetSearchType? TweetSearchType { get; set; }
        public bool? IncludeEntities { get; set; }
        public int PageSize { get; set; } = 100;
        public int MaximumNumberOfResults { get; set; } = 100;

        public SearchTweetsParameters(string query)
        {
            Query = query;
        }
    }

    /// <summary>What completes a sign-in: the verifier and the started request.</summary>
    public interface IRequestCredentialsParameters
    {
        string VerifierCode { get; }
        IAuthenticationRequest AuthRequest { get; }
    }

    /// <summary>What completes a sign-in: the verifier and the started request.</summary>
    public class RequestCredentialsParameters : IRequestCredentialsParameters
    {
        public string VerifierCode { get; }
        public IAuthenticationRequest AuthRequest { get; }

        public RequestCredentialsParameters(string verifierCode, IAuthenticationRequest authRequest)
        {
            VerifierCode = verifierCode;
            AuthRequest = authRequest;
        }

        /// <summary>
        /// Reads the verifier and the request's id from the callback address and takes the
        /// request from the store.
        /// </summary>
        public static async Task<IRequestCredentialsParameters> FromCallbackUrlAsync(string callbackUrl, IAuthenticationRequestStore store)
        {
            var query = System.Web.HttpUtility.ParseQueryString(new Uri(callbackUrl).Query);
            var verifier = query["oauth_verifier"];
            var id = store.ExtractAuthenticationRequestIdFromCallbackUrl(callbackUrl);
            var request = await store.GetAuthenticationRequestFromIdAsync(id).ConfigureAwait(false);
            return new RequestCredentialsParameters(verifier, request);
        }
    }
}

namespace Tweetinvi.Auth
{
    /// <summary>Keeps started sign-ins until their callback arrives.</summary>
    public interface IAuthenticationRequestStore
    {
        string ExtractAuthenticationRequestIdFromCallbackUrl(string callbackUrl);
        string AppendAuthenticationRequestIdToCallbackUrl(string callbackUrl, string authenticationRequestId);
        Task<IAuthenticationRequest> GetAuthenticationRequestFromIdAsync(string authenticationRequestId);
        Task AddAuthenticationTokenAsync(string authenticationRequestId, IAuthenticationRequest authenticationRequest);
        Task RemoveAuthenticationTokenAsync(string authenticationRequestId);
    }

    /// <summary>Keeps started sign-ins in memory.</summary>
    public class LocalAuthenticationRequestStore : IAuthenticationRequestStore
    {
        private const string IdParameter = "tweetinvi_auth_request_id";

        private readonly Dictionary<string, IAuthenticationRequest> Requests = new Dictionary<string, IAuthenticationRequest>();

        public string ExtractAuthenticationRequestIdFromCallbackUrl(string callbackUrl) =>
            System.Web.HttpUtility.ParseQueryString(new Uri(callbackUrl).Query)[IdParameter];

        public string AppendAuthenticationRequestIdToCallbackUrl(string callbackUrl, string authenticationRequestId) =>
            callbackUrl + (callbackUrl.Contains('?') ? "&" : "?") + IdParameter + "=" + Uri.EscapeDataString(authenticationRequestId);

        public Task<IAuthenticationRequest> GetAuthenticationRequestFromIdAsync(string authenticationRequestId)
        {
            lock (Requests)
            {
                Requests.TryGetValue(authenticationRequestId ?? string.Empty, out var request);
                return Task.FromResult(request);
            }
        }

        public Task AddAuthenticationTokenAsync(string authenticationRequestId, IAuthenticationRequest authenticationRequest)
        {
            lock (Requests)
            {
                Requests[authenticationRequestId] = authenticationRequest;
            }
            return Task.CompletedTask;
        }

        public Task RemoveAuthenticationTokenAsync(string authenticationRequestId)
        {
            lock (Requests)
            {
                Requests.Remove(authenticationRequestId);
            }
            return Task.CompletedTask;
        }
    }
}

namespace Tweetinvi.Exceptions
{
    /// <summary>A request to Twitter's API that failed.</summary>
    public class TwitterException : Exception
    {
        public TwitterException(string message) : base(message)
        {
        }
    }
}

namespace Tweetinvi.Core.Extensions
{
    /// <summary>Helpers of strings and sequences.</summary>
    public static class Extensions
    {
        /// <summary>Whether the string is null or empty.</summary>
        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        /// <summary>Whether the sequence is null or has no item.</summary>
        public static bool IsEmpty<T>(this IEnumerable<T> items) => items == null || !items.Any();

        /// <summary>Runs the action for each item.</summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}

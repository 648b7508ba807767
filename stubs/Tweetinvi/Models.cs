// Stand-in for Tweetinvi's models (namespaces Tweetinvi.Models, Tweetinvi.Models.Entities,
// Tweetinvi.Models.Entities.ExtendedEntities, Tweetinvi.Core.Models), which no registry serves: only
// the members that part 030 reads. Tweetinvi fills them from Twitter's answers, which can't be had
// here; the stand-in's tweets, users and entities hold what their caller sets.
using System;
using System.Collections.Generic;
using Tweetinvi.Models.Entities;

namespace Tweetinvi.Models
{
    /// <summary>A user of Twitter.</summary>
    public interface IUser
    {
        /// <summary>The user's display name.</summary>
        string Name { get; }

        /// <summary>The user's handle, without the "@".</summary>
        string ScreenName { get; }

        /// <summary>The place that the user names in the profile.</summary>
        string Location { get; }
    }

    /// <summary>The user that the client's credentials belong to.</summary>
    public interface IAuthenticatedUser : IUser
    {
    }

    /// <summary>A post (tweet) with its entities.</summary>
    public interface ITweet
    {
        /// <summary>The post's text, cut short in the compatibility mode.</summary>
        string Text { get; }

        /// <summary>The post's whole text; the entities' indices count its code points.</summary>
        string FullText { get; }

        /// <summary>Whether the text was cut short.</summary>
        bool Truncated { get; }

        /// <summary>The author.</summary>
        IUser CreatedBy { get; }

        /// <summary>When the post was made.</summary>
        DateTimeOffset CreatedAt { get; }

        /// <summary>Whether the post repeats another one.</summary>
        bool IsRetweet { get; }

        /// <summary>The post that a retweet repeats.</summary>
        ITweet RetweetedTweet { get; }

        /// <summary>The post's address.</summary>
        string Url { get; }

        /// <summary>How often the post was repeated.</summary>
        int RetweetCount { get; }

        /// <summary>How often the post was liked.</summary>
        int FavoriteCount { get; }

        /// <summary>The post's language.</summary>
        Language? Language { get; }

        /// <summary>The links of the text.</summary>
        List<IUrlEntity> Urls { get; }

        /// <summary>The photos, videos and animations of the post.</summary>
        List<IMediaEntity> Media { get; }

        /// <summary>The hashtags of the text.</summary>
        List<IHashtagEntity> Hashtags { get; }

        /// <summary>The users that the text mentions.</summary>
        List<IUserMentionEntity> UserMentions { get; }
    }

    /// <summary>A language that Twitter detects in a post.</summary>
    public enum Language
    {
        Undefined,
        English,
        German,
        French,
        Spanish,
        Portuguese,
        Italian,
        Dutch,
        Japanese,
        Chinese,
        Arabic,
        Indonesian,
    }

    /// <summary>The kind of results that a search returns.</summary>
    public enum SearchResultType
    {
        Mixed,
        Recent,
        Popular,
    }

    /// <summary>The keys and tokens that the client signs its requests with.</summary>
    public interface ITwitterCredentials
    {
        string ConsumerKey { get; set; }
        string ConsumerSecret { get; set; }
        string AccessToken { get; set; }
        string AccessTokenSecret { get; set; }
        string BearerToken { get; set; }
    }

    /// <summary>The keys and tokens that the client signs its requests with.</summary>
    public class TwitterCredentials : ITwitterCredentials
    {
        public string ConsumerKey { get; set; }
        public string ConsumerSecret { get; set; }
        public string AccessToken { get; set; }
        public string AccessTokenSecret { get; set; }
        public string BearerToken { get; set; }

        public TwitterCredentials()
        {
        }

        public TwitterCredentials(string consumerKey, string consumerSecret)
        {
            ConsumerKey = consumerKey;
            ConsumerSecret = consumerSecret;
        }

        public TwitterCredentials(string consumerKey, string consumerSecret, string accessToken, string accessTokenSecret)
            : this(consumerKey, consumerSecret)
        {
            AccessToken = accessToken;
            AccessTokenSecret = accessTokenSecret;
        }
    }

    /// <summary>A started sign-in: the page where the user grants access.</summary>
    public interface IAuthenticationRequest
    {
        string AuthorizationURL { get; }
        string AuthorizationKey { get; }
        string AuthorizationSecret { get; }
    }

    /// <summary>The client's request limits.</summary>
    public interface ICredentialsRateLimits
    {
        /// <summary>The limit of the search.</summary>
        IEndpointRateLimit SearchTweetsLimit { get; }
    }

    /// <summary>The limit of one request kind.</summary>
    public interface IEndpointRateLimit
    {
        /// <summary>The requests left in the current window.</summary>
        int Remaining { get; }
    }
}

namespace Tweetinvi.Models.Entities
{
    using Tweetinvi.Models.Entities.ExtendedEntities;

    /// <summary>A link in a post's text.</summary>
    public interface IUrlEntity
    {
        string URL { get; }
        string DisplayedURL { get; }
        string ExpandedURL { get; }
        /// <summary>Start and end (exclusive) in code points of the post's text.</summary>
        int[] Indices { get; }
    }

    /// <summary>A hashtag in a post's text.</summary>
    public interface IHashtagEntity
    {
        /// <summary>The hashtag without the "#".</summary>
        string Text { get; }
        int[] Indices { get; }
    }

    /// <summary>A user mentioned in a post's text.</summary>
    public interface IUserMentionEntity
    {
        /// <summary>The handle without the "@".</summary>
        string ScreenName { get; }
        string Name { get; }
        int[] Indices { get; }
    }

    /// <summary>A photo, video or animation of a post.</summary>
    public interface IMediaEntity
    {
        /// <summary>The short link in the post's text.</summary>
        string URL { get; }
        string DisplayURL { get; }
        string ExpandedURL { get; }
        /// <summary>The address of the media file.</summary>
        string MediaURL { get; }
        string MediaURLHttps { get; }
        /// <summary>photo, video or animated_gif.</summary>
        string MediaType { get; }
        /// <summary>The sizes that the media is served in, by name (thumb, small, medium, large).</summary>
        Dictionary<string, IMediaEntitySize> Sizes { get; }
        IVideoInformationEntity VideoDetails { get; }
        int[] Indices { get; }
    }

    /// <summary>One size of a media file.</summary>
    public interface IMediaEntitySize
    {
        int Width { get; }
        int Height { get; }
        string Resize { get; }
    }

    /// <summary>A link in a post's text.</summary>
    public class UrlEntity : IUrlEntity
    {
        public string URL { get; set; }
        public string DisplayedURL { get; set; }
        public string ExpandedURL { get; set; }
        public int[] Indices { get; set; }
    }

    /// <summary>A hashtag in a post's text.</summary>
    public class HashtagEntity : IHashtagEntity
    {
        public string Text { get; set; }
        public int[] Indices { get; set; }
    }

    /// <summary>A user mentioned in a post's text.</summary>
    public class UserMentionEntity : IUserMentionEntity
    {
        public string ScreenName { get; set; }
        public string Name { get; set; }
        public int[] Indices { get; set; }
    }

    /// <summary>A photo, video or animation of a post.</summary>
    public class MediaEntity : IMediaEntity
    {
        public string URL { get; set; }
        public string DisplayURL { get; set; }
        public string ExpandedURL { get; set; }
        public string MediaURL { get; set; }
        public string MediaURLHttps { get; set; }
        public string MediaType { get; set; }
        public Dictionary<string, IMediaEntitySize> Sizes { get; set; } = new Dictionary<string, IMediaEntitySize>();
        public IVideoInformationEntity VideoDetails { get; set; }
        public int[] Indices { get; set; }
    }

    /// <summary>One size of a media file.</summary>
    public class MediaEntitySize : IMediaEntitySize
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public string Resize { get; set; }
    }
}

namespace Tweetinvi.Models.Entities.ExtendedEntities
{
    /// <summary>The details of a video.</summary>
    public interface IVideoInformationEntity
    {
        /// <summary>The video's width and height ratio.</summary>
        int[] AspectRatio { get; }

        /// <summary>The video's length in milliseconds.</summary>
        int DurationInMilliseconds { get; }
    }
}

namespace Tweetinvi.Core.Models
{
    using Tweetinvi.Models;
    using Tweetinvi.Models.Entities;

    /// <summary>A post with its entities.</summary>
    public class Tweet : ITweet
    {
        public string Text { get; set; }
        public string FullText { get; set; }
        public bool Truncated { get; set; }
        public IUser CreatedBy { get; set; }
        public DateTimeOffset CreatedAt { get; set; }
        public bool IsRetweet => RetweetedTweet != null;
        public ITweet RetweetedTweet { get; set; }
        public string Url { get; set; }
        public int RetweetCount { get; set; }
        public int FavoriteCount { get; set; }
        public Language? Language { get; set; }
        public List<IUrlEntity> Urls { get; set; } = new List<IUrlEntity>();
        public List<IMediaEntity> Media { get; set; } = new List<IMediaEntity>();
        public List<IHashtagEntity> Hashtags { get; set; } = new List<IHashtagEntity>();
        public List<IUserMentionEntity> UserMentions { get; set; } = new List<IUserMentionEntity>();
    }

    /// <summary>A user of Twitter.</summary>
    public class User : IAuthenticatedUser
    {
        public string Name { get; set; }
        public string ScreenName { get; set; }
        public string Location { get; set; }
    }
}

/*
 * Works out which supported social network a source URL belongs to from the last two labels of its
 * host name. Each failure along the way (blank input, an unparsable URL, no host, fewer than two
 * labels, or an unmapped domain) logs an error and returns Unsupported.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.SocialNetworkComments
{
    public static class SocialNetworkExtensions
    {
        private readonly static NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Keys are lower-case "name.tld" pairs. Two domains map to Twitter.
        /// </summary>
        private readonly static Dictionary<string, SocialNetwork> Mapping = new()
        {
            { "twitter.com", SocialNetwork.Twitter },
            { "x.com", SocialNetwork.Twitter },
            { "facebook.com", SocialNetwork.Facebook },
            { "instagram.com", SocialNetwork.Instagram },
            { "youtube.com", SocialNetwork.YouTube },
            { "tiktok.com", SocialNetwork.TikTok },
            { "discord.com", SocialNetwork.Discord },
            { "twitch.tv", SocialNetwork.Twitch },
            { "vk.com", SocialNetwork.VK },
        };

        public static SocialNetwork ToSocialNetwork(this string sourceUrl)
        {
            // Whitespace-only input is treated as empty.
            if (sourceUrl.Trim().Length == 0)
            {
                Log.Error("Source URL is empty");
                return SocialNetwork.Unsupported;
            }

            string host;
            try
            {
                // A relative or malformed URL string makes the Uri constructor throw, which is
                // caught below.
                var uri = new Uri(sourceUrl);
                // Lower-casing matters because the dictionary uses the default case-sensitive
                // comparer.
                host = uri.Host.ToLower();
            }
            catch (Exception e)
            {
                Log.Error(e, "Could not parse source URL '{SourceUrl}'", sourceUrl);
                return SocialNetwork.Unsupported;
            }

            if (host.Length == 0)
            {
                Log.Error("Source URL '{SourceUrl}' has no host.", sourceUrl);
                return SocialNetwork.Unsupported;
            }

            var hostParts = host.Split('.');
            // A single-label host such as "localhost" is rejected.
            if (hostParts.Length < 2)
            {
                Log.Error("Source URL '{SourceUrl}' too short.", sourceUrl);
                return SocialNetwork.Unsupported;
            }
            var hostName = string.Join(".", (IEnumerable<string>)new ArraySegment<string>(hostParts, hostParts.Length - 2, 2));

            if (Mapping.TryGetValue(hostName, out var value)) return value;

            Log.Error("Could not detect social network from source URL '{SourceUrl}'.", sourceUrl);

            return SocialNetwork.Unsupported;
        }
    }
}

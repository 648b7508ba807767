/*
 * Holds one comment taken from an export row. Parse turns a column-name-to-text dictionary into a
 * comment, reading network-specific columns for the user's name, ID, profile URL and extra
 * metadata. After the switch, every network shares the same steps: a fallback to the "Comment"
 * column, an optional "Likes" entry, joining the metadata and parsing "Date". Parse returns null
 * for a row with no comment text, and for any row that throws during parsing; such rows are logged
 * as warnings.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.SocialNetworkComments
{
    public class SocialNetworkComment
    {
        private readonly static NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        public string UserName { get; }
        public string? UserId { get; private set; }
        public string? UserProfileUrl { get; private set; }
        public DateTime DatePosted { get; }
        public string? AdditionalMetadata { get; private set; }
        public string Comment { get; }

        /// <summary>
        /// Only Parse creates instances. The optional properties are filled through the object
        /// initializer in Parse.
        /// </summary>
        private SocialNetworkComment(string userName, DateTime datePosted, string comment)
        {
            UserName = userName;
            DatePosted = datePosted;
            Comment = comment;
        }

        public static SocialNetworkComment? Parse(SocialNetwork socialNetwork, Dictionary<string, string> rowValue)
        {
            try
            {
                // Defaults: a row without a name column gives an empty user name, and one without
                // an ID column gives a null ID, so no ID is rendered.
                string? userId = null;
                string? userProfileUrl = null;
                string userName = string.Empty;
                string commentBody = string.Empty;
                var additionalMetadata = new List<string>();

                switch (socialNetwork)
                {
                    case SocialNetwork.Twitter:
                        {
                            if (rowValue.TryGetValue("Username", out var value))
                            {
                                userId = value;
                                userProfileUrl = "https://x.com/" + value;
                            }

                            if (rowValue.TryGetValue("Name", out var name))
                            {
                                userName = name;
                            }

                            if (rowValue.TryGetValue("Retweets", out var retweets) && !string.IsNullOrEmpty(retweets))
                            {
                                additionalMetadata.Add("Retweets: " + retweets);
                            }

                            // Favorites are labelled "Likes". The shared "Likes" column below can
                            // add a further entry.
                            if (rowValue.TryGetValue("Favorites", out var favorites) && !string.IsNullOrEmpty(favorites))
                            {
                                additionalMetadata.Add("Likes: " + favorites);
                            }

                            // The tweet text counts as the body. The generic "Comment" column is
                            // read only if this is blank.
                            if (rowValue.TryGetValue("Tweet Text", out var tweetText))
                            {
                                commentBody = tweetText;
                            }

                            break;
                        }
                    case SocialNetwork.Facebook:
                        {
                            if (rowValue.TryGetValue("Profile ID", out var url))
                            {
                                // Drops the four-character "ID: " prefix, so "ID: 12345" becomes
                                // "12345". A cell shorter than four characters throws, and the row
                                // is logged and dropped.
                                userId = url.Substring("ID: ".Length);
                                userProfileUrl = "https://www.facebook.com/" + userId;
                            }

                            // Prefers the "Name (click to view profile)" column and falls back to
                            // "Name".
                            if (rowValue.TryGetValue("Name (click to view profile)", out var value) || rowValue.TryGetValue("Name", out value))
                            {
                                userName = value;
                            }
                            break;
                        }
                    case SocialNetwork.Instagram:
                        {
                            if (rowValue.TryGetValue("Name (click to view profile)", out var value) || rowValue.TryGetValue("Name", out value))
                            {
                                userName = value;
                                // The display name also serves as the profile path.
                                userProfileUrl = "https://www.instagram.com/" + value;
                            }
                            break;
                        }
                    case SocialNetwork.YouTube:
                        {
                            if (rowValue.TryGetValue("Name (click to view profile)", out var value) || rowValue.TryGetValue("Name", out value))
                            {
                                userName = value;
                            }
                            break;
                        }
                    case SocialNetwork.TikTok:
                        {
                            if (rowValue.TryGetValue("Unique ID", out var value))
                            {
                                userId = value;
                                userProfileUrl = "https://www.tiktok.com/@" + value;
                            }

                            if (rowValue.TryGetValue("Name", out var name))
                            {
                                userName = name;
                            }
                            break;
                        }
                    case SocialNetwork.Discord:
                        {
                            if (rowValue.TryGetValue("Profile ID", out var value))
                            {
                                userId = value;
                            }

                            if (rowValue.TryGetValue("Name", out var name))
                            {
                                userName = name;
                            }

                            if (rowValue.TryGetValue("Channel", out var channel))
                            {
                                // The channel is shown with a leading '#', for example "#general".
                                additionalMetadata.Add('#' + channel);
                            }

                            break;
                        }
                    case SocialNetwork.Twitch:
                        {
                            if (rowValue.TryGetValue("Name", out var value))
                            {
                                userName = value;
                                if (rowValue.TryGetValue("Badge", out var badge))
                                {
                                    // Appends the badge with its trailing whitespace trimmed. For
                                    // example, "Ann" with badge "mod " gives "Ann mod". The badge
                                    // is read only when a name exists.
                                    userName += " " + badge.TrimEnd();
                                }
                            }

                            if (rowValue.TryGetValue("Channel ID", out var channelId))
                            {
                                additionalMetadata.Add('#' + channelId);
                            }

                            break;
                        }
                    case SocialNetwork.VK:
                        {
                            if (rowValue.TryGetValue("Name (view profile)", out var value) || rowValue.TryGetValue("Name", out value))
                            {
                                userName = value;
                            }
                            break;
                        }
                    default:
                        // Unsupported and any unlisted value throw here. The catch below logs the
                        // error and returns null.
                        throw new ArgumentOutOfRangeException(nameof(socialNetwork), socialNetwork, null);
                }

                // A blank network-specific body falls back to the "Comment" column. If that is
                // also blank or whitespace, the row is skipped.
                if (string.IsNullOrWhiteSpace(commentBody))
                {
                    if (rowValue.TryGetValue("Comment", out var comment))
                    {
                        commentBody = comment;
                    }
                    if (string.IsNullOrWhiteSpace(commentBody)) return null;
                }

                // Adds an entry even when the cell is empty.
                if (rowValue.TryGetValue("Likes", out var likes))
                {
                    additionalMetadata.Add("Likes: " + likes);
                }
                // For example, ["Retweets: 2", "Likes: 5"] gives "Retweets: 2 • Likes: 5". An
                // empty list gives an empty string, which CommentsDocument leaves out of the
                // footer.
                var additionalMetadataString = string.Join(" • ", additionalMetadata);

                     // The invariant "G" pattern is "MM/dd/yyyy HH:mm:ss". A missing "Date" key or
                     // a differently formatted value throws, and the row is dropped.
                     var dateTime = DateTime.ParseExact(rowValue["Date"], "G", CultureInfo.InvariantCulture);
                return new SocialNetworkComment(userName, dateTime, commentBody)
                {
                    UserId = userId,
                    UserProfileUrl = userProfileUrl,
                    AdditionalMetadata = additionalMetadataString
                };

            }
            catch (Exception e)
            {
                // The warning logs the whole row dictionary along with the exception.
                Log.Warn(e, "Failed to parse row value for social network {SocialNetwork}: {RowValue}", socialNetwork, rowValue);
            }

            return null;
        }
    }
}

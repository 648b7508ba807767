/*
 * Tries out Tweetinvi's extended tweet mode. The constructor first switches the current thread's
 * settings to extended mode and then sets fixed user credentials, so later searches and lookups
 * run with both in effect. Because the mode lives in the current-thread settings, calls made from
 * another thread do not get it from this constructor.
 */
using System.Linq;
using Tweetinvi;
using Tweetinvi.Models;
using Tweetinvi.Parameters;
using RENVETIX.ElsaTia.Common;


namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
    public class ExtendedTweetTest
    {

        public ExtendedTweetTest()
        {
            SetTweetMode();
            SetCredentials();
        }

        private void SetTweetMode()
        {
            TweetinviConfig.CurrentThreadSettings.TweetMode = TweetMode.Extended;
        }

        public string GetTweetMode
        {
            get { return TweetinviConfig.CurrentThreadSettings.TweetMode.ToString(); }
        }

        public string[] Tweets()
        {
            var parameters = Search.CreateTweetSearchParameter("netzdg lang:de".NlsNeutral());
            parameters.SearchType = SearchResultType.Recent;
            parameters.TweetSearchType = TweetSearchType.OriginalTweetsOnly;
            // Asks for up to 500 recent original tweets and keeps only texts longer than 180
            // characters. A text of 181 characters is kept; one of exactly 180 is dropped.
            parameters.MaximumNumberOfResults = 500;
            return
                (from t in Search.SearchTweets(parameters).Where(tw => tw.Text.Length > 180)
                    select t.Text).ToArray();
        }

        public ITweet TweetWithTwoImages()
        {
            return GetTweet(952167259824427008L);
        }

        public ITweet GetTweet(long id)
        {
            return Tweet.GetTweet(id);
        }

        /// <summary>
        /// Called from the constructor, so every instance sets these user credentials. It is public
        /// so they can be set again later.
        /// </summary>
        public void SetCredentials()
        {
            var consumerKey = "YOUR_CONSUMER_KEY".NlsNeutral();
            var consumerSecret = "YOUR_CONSUMER_SECRET".NlsNeutral();
            var accessToken = "YOUR_ACCESS_TOKEN".NlsNeutral();
            var accessTokenSecret = "YOUR_ACCESS_TOKEN_SECRET".NlsNeutral();

            Auth.SetUserCredentials(consumerKey, consumerSecret, accessToken, accessTokenSecret);
        }
    }
}

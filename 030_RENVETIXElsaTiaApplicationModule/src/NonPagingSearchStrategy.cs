/*
 * Implements the search strategy by passing either a prepared parameter object or a raw query
 * string straight to Tweetinvi's search in a single call, with no paging of its own.
 */
using System.Collections.Generic;
using Tweetinvi;
using Tweetinvi.Models;
using Tweetinvi.Parameters;


namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
    public class NonPagingSearchStrategy : ISearchStrategy
    {
        public IEnumerable<ITweet> Search(ISearchTweetsParameters searchParameter)
        {
            return Tweetinvi.Search.SearchTweets(searchParameter);
        }

        public System.Collections.Generic.IEnumerable<Tweetinvi.Models.ITweet> Search(string query)
        {
            return Tweetinvi.Search.SearchTweets(query);
        }
    }
}

/*
 * Provides tweets by handing Tweetinvi search parameters to the search strategy given at
 * construction; the provider keeps no state of its own.
 */
using System.Collections.Generic;
using Tweetinvi.Models;
using Tweetinvi.Parameters;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  public class SimpleTweetsProvider : ITweetsProvider
  {
    public SimpleTweetsProvider(ISearchStrategy searchStrategy)
    {
      SearchStrategy = searchStrategy;
    }

    public ISearchStrategy SearchStrategy { get; }

    public IEnumerable<ITweet> GetTweets(ISearchTweetsParameters searchParameter)
    {
      return SearchStrategy.Search(searchParameter);
    }

    public IEnumerable<ITweet> GetTweets(string query)
    {
      throw new System.NotImplementedException();
    }
  }
}

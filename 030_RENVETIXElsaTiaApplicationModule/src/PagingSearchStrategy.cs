/*
 * Implements both search strategy overloads, one taking Tweetinvi search parameters and one taking
 * a plain query string, each declared to return tweets.
 */
using System.Collections.Generic;
using Tweetinvi.Models;
using Tweetinvi.Parameters;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  public class PagingSearchStrategy : ISearchStrategy
  {
    public IEnumerable<ITweet> Search(ISearchTweetsParameters searchParameter)
    {
      throw new System.NotImplementedException();
    }

    public IEnumerable<ITweet> Search(string query)
    {
      throw new System.NotImplementedException();
    }
  }
}

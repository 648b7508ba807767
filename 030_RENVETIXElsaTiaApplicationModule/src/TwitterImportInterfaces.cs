using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using Tweetinvi.Models;
using Tweetinvi.Parameters;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  /// <summary>
  /// How the Twitter import signs in.
  /// </summary>
  public enum AuthenticationMode
  {
    /// <summary>Through the browser, with the callback on a local listener.</summary>
    Pinless,
  }

  /// <summary>
  /// Writes tweets into one document: a title, a subtitle, then the tweets.
  /// </summary>
  internal interface ITwitterConverter
  {
    void AppendTitle(string title);

    void AppendSubTitle(string subtitle);

    /// <summary>
    /// Appends the tweet; the factory returned gives the text location of the tweet's text once
    /// the document is made.
    /// </summary>
    ITextLocationFactory AppendTweet(ITweet tweet);
  }

  /// <summary>
  /// Gives a text location once the document that it lies in exists.
  /// </summary>
  public interface ITextLocationFactory
  {
    TextLocation GetTextLocation();
  }

  /// <summary>
  /// Writes the entities of a tweet's text. Each method returns false when it wrote nothing, and
  /// the entity then falls back to the method of its base type.
  /// </summary>
  internal interface ITweetVisitor
  {
    bool AppendTweetMediaEntity(RENVETIXTwitterMediaEntity mediaEntity);

    bool AppendTweetVideoEntity(RENVETIXTwitterVideoEntity videoEntity);

    bool AppendTweetAnimatedGifEntity(RENVETIXTwitterAnimatedGifEntity animatedGifEntity);

    bool AppendTweetPhotoEntity(RENVETIXTwitterPhotoEntity photoEntity);

    bool AppendTweetUrlEntity(RENVETIXTwitterUrlEntity urlEntity);

    bool AppendTweetHashtagEntity(RENVETIXTwitterHashtagEntity hashtagEntity);

    bool AppendTweetUserMentionEntity(RENVETIXTwitterUserMentionEntity userMentionEntity);

    bool AppendNormalTextTwitterEntity(RENVETIXNormalTextTwitterEntity entity);

    bool AppendUnspecificTwitterEntity(RENVETIXTwitterEntity entity);
  }

  /// <summary>
  /// Runs a search for tweets.
  /// </summary>
  public interface ISearchStrategy
  {
    IEnumerable<ITweet> Search(ISearchTweetsParameters searchParameter);

    IEnumerable<ITweet> Search(string query);
  }

  /// <summary>
  /// Gives the tweets of a search.
  /// </summary>
  public interface ITweetsProvider
  {
    IEnumerable<ITweet> GetTweets(ISearchTweetsParameters searchParameter);

    IEnumerable<ITweet> GetTweets(string query);
  }
}

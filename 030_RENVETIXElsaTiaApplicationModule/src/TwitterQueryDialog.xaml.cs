using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.Properties;
using Tweetinvi;
using Tweetinvi.Models;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  /// <summary>
  /// Asks for the query and the import options; they are kept in the settings, where the miner
  /// reads them, when the dialog closes.
  /// </summary>
  public partial class TwitterQueryDialog : UserControl
  {
    private readonly TwitterClient TwitterClient;

    internal TwitterQueryDialog(TwitterClient twitterClient)
    {
      TwitterClient = twitterClient;
      InitializeComponent();

      var settings = Settings.Default;
      SearchControl.Text = settings.Query;
      MaxTweets.Text = settings.MaxTweets.ToString();
      MixedResults.IsChecked = settings.MiningType == SearchResultType.Mixed;
      RecentResults.IsChecked = settings.MiningType == SearchResultType.Recent;
      PopularResults.IsChecked = settings.MiningType == SearchResultType.Popular;
      OriginalTweets.IsChecked = settings.ImportOriginalTweets;
      Retweets.IsChecked = settings.ImportRetweets;
      CodesFromAuthors.IsChecked = settings.CodesFromAuthors;
      CodesFromHashtags.IsChecked = settings.CodesFromHashtags;
      CodesFromQueriedHashtagsOnly.IsChecked = settings.CodesFromQueriedHashtagsOnly;
      CodesFromMentionsCB.IsChecked = settings.CodesFromMentions;
      CodeFromLocationsCB.IsChecked = settings.EnabledCreateCodesFromUserLocations;
      CodesFromLang.IsChecked = settings.CodesFromLang;
      Unloaded += StoreSettings;
    }

    private void StoreSettings(object sender, RoutedEventArgs e)
    {
      var settings = Settings.Default;
      settings.Query = SearchControl.Text;
      if (int.TryParse(MaxTweets.Text, out var maxTweets))
      {
        settings.MaxTweets = maxTweets;
      }
      settings.MiningType = RecentResults.IsChecked == true ? SearchResultType.Recent
        : PopularResults.IsChecked == true ? SearchResultType.Popular : SearchResultType.Mixed;
      settings.ImportOriginalTweets = OriginalTweets.IsChecked == true;
      settings.ImportRetweets = Retweets.IsChecked == true;
      settings.CodesFromAuthors = CodesFromAuthors.IsChecked == true;
      settings.CodesFromHashtags = CodesFromHashtags.IsChecked == true;
      settings.CodesFromQueriedHashtagsOnly = CodesFromQueriedHashtagsOnly.IsChecked == true;
      settings.CodesFromMentions = CodesFromMentionsCB.IsChecked == true;
      settings.EnabledCreateCodesFromUserLocations = CodeFromLocationsCB.IsChecked == true;
      settings.CodesFromLang = CodesFromLang.IsChecked == true;
      settings.SilentSave();
    }
  }
}

using System;
using System.Configuration;
using System.Net;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.Properties;
using RENVETIX.ElsaTia.Common.Settings;
using RENVETIX.ElsaTia.UI;
using Tweetinvi;
using Tweetinvi.Core.Extensions;
using Tweetinvi.Models;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  /// <summary>
  /// Chooses the sign-in strategy for the importer and holds the client built from stored or
  /// freshly obtained tokens.
  /// </summary>
  public class Authenticator
  {
    private readonly bool AllowTryingDifferentAuthenticationStrategies = false;

    internal IUiService UiService;

    public static ITwitterCredentials UserCredentials;

    private IAuthenticationStrategy AuthenticationStrategy => GetAuthenticationStrategy();

    private IAuthenticationStrategy GetAuthenticationStrategy()
    {
      // The mode is forced to Pinless on every lookup, so the stored setting read below is always
      // Pinless when this runs.
      Properties.Settings.Default.AuthenticationMode = AuthenticationMode.Pinless;
      
      if (!AllowTryingDifferentAuthenticationStrategies)
      {
        return RequiredAuthenticationStrategy(Settings.Default.AuthenticationMode);
      }

      return new PinlessAuthenticationStrategy(this);
    }

    private IAuthenticationStrategy RequiredAuthenticationStrategy(AuthenticationMode authenticationMode)
    {
      if (authenticationMode == AuthenticationMode.Pinless)
      {
        return new PinlessAuthenticationStrategy(this);
      }

      return new DoNothingAuthenticationStrategy(this);
    }

    /// <summary>
    /// The async call is waited on and its result compared to null; a failed or revoked
    /// session shows up as an exception when the client call is made.
    /// </summary>
    internal bool AccessRevoked => (Task.Run(() => TwitterClient.Users.GetAuthenticatedUserAsync()).GetAwaiter().GetResult() == null);

    /// <summary>
    /// Only the access token is checked; an empty secret with a set token still counts as known.
    /// </summary>
    internal bool UserCredentialsKnown => !Settings.Default.AccessToken.IsNullOrEmpty();

    public TwitterClient TwitterClient { get; set; }

    public static void Initialize(ApplicationUiSession session)
    {
      // Must run before any Pinless sign-in, which reads this shared listener; UnInitialize also
      // expects it to exist.
      PinlessAuthenticationStrategy.Listener = new HttpListener();
    }

    public static void UnInitialize()
    {
      PinlessAuthenticationStrategy.Listener.Stop();
    }

    public async Task<bool> AuthenticateAsync(IUiService service)
    {
      // Setting ClearAccessToken forces a fresh browser sign-in even when tokens are stored, but
      // does not erase them.
      if (UserCredentialsKnown && !ClearAccessToken)
      {
        SetUserCredentialsFromSettings();
        try
        {
          if (!AccessRevoked)
          {
            return true;
          }
        }
        catch (Exception)
        {
          // Das passiert, wenn man, aus welchen Gründen auch immer, die Berechtigung zur Nutzung der App verloren hat
          // oder die Twitter-Session aus anderen Gründen beendet wurde. Vielleicht war das entsprechende Tweet-Konto zwischenzeitlich auch gelöscht oder 
          // deaktiviert worden.
          // ignore
        }
      }

      // The UI service is stored only on this path, so a strategy that notifies through it needs a
      // call that reached here.
      UiService = service;
      return await new PinlessAuthenticationStrategy(this).Authenticate();
    }

    public bool ClearAccessToken { get; set; }

    internal void SetUserCredentialsFromSettings()
    {
      // Consumer key and secret come from the app config; the user's access pair comes from the
      // saved settings.
      var credentials = new TwitterCredentials(ConfigurationManager.AppSettings["token_ConsumerKey"],
                                               ConfigurationManager.AppSettings["token_ConsumerSecret"],
                                               Settings.Default.AccessToken, Settings.Default.AccessTokenSecret);
      TwitterClient = new TwitterClient(credentials);
    }

    /// <summary>
    /// Saves with both tokens null, so UserCredentialsKnown becomes false and the next
    /// AuthenticateAsync goes through the browser.
    /// </summary>
    public void ClearAccessTokenDoIt()
    {
      Settings.Default.AccessToken = null;
      Settings.Default.AccessTokenSecret = null;
      Settings.Default.SilentSave();
    }
  }
}

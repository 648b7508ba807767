using System.Threading.Tasks;
using RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.Properties;
using Tweetinvi.Models;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  /// <summary>
  /// Base of the sign-in strategies: they work on the authenticator's client and keep the
  /// credentials that they obtain in the settings, where the next import finds them.
  /// </summary>
  internal abstract class AbstractAuthenticationStrategy : IAuthenticationStrategy
  {
    protected AbstractAuthenticationStrategy(Authenticator authenticator)
    {
      Authenticator = authenticator;
    }

    protected Authenticator Authenticator { get; }

    public abstract Task<bool> Authenticate();

    /// <summary>
    /// Stores the user's access token, which <see cref="Authenticator.SetUserCredentialsFromSettings"/> reads.
    /// </summary>
    protected void PersistCredentials(ITwitterCredentials credentials)
    {
      Settings.Default.AccessToken = credentials.AccessToken;
      Settings.Default.AccessTokenSecret = credentials.AccessTokenSecret;
      Settings.Default.SilentSave();
    }
  }
}

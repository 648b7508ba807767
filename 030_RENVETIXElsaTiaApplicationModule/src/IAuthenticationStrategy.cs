using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  /// <summary>
  /// A way of signing the user in to Twitter for the <see cref="Authenticator"/>.
  /// </summary>
  internal interface IAuthenticationStrategy
  {
    /// <summary>
    /// True when the authenticator's client may now issue queries.
    /// </summary>
    Task<bool> Authenticate();
  }
}

/*
 * Authentication strategy that Authenticator picks for any mode other than Pinless: it tells the
 * user through the UI service that nothing was done and reports success.
 */
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  internal class DoNothingAuthenticationStrategy : AbstractAuthenticationStrategy, IAuthenticationStrategy
  {
    public DoNothingAuthenticationStrategy(Authenticator authenticator) : base(authenticator)
    {
    }

    public override Task<bool> Authenticate()
    {
      Authenticator.UiService.Notify(UiStrings.DoNothingAuthenticationStrategy__No_action_taken〳Period〵.UiString());
      return Task.FromResult(true);
    }
  }
}

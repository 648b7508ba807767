/*
 * Authenticates against Twitter with application-only credentials built from the consumer key and
 * secret in the app settings. A bearer token kept in the user settings is reused when present;
 * otherwise a new one is requested and stored there. Any exception at any step gives false rather
 * than propagating.
 */
using System;
using System.Configuration;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.Properties;
using Tweetinvi;
using Tweetinvi.Core.Extensions;
using RENVETIX.ElsaTia.Common;



namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
    internal class AppOnlyAuthenticationStrategy : AbstractAuthenticationStrategy, IAuthenticationStrategy
    {
        public AppOnlyAuthenticationStrategy(Authenticator authenticator) : base(authenticator) {}

        public override async Task<bool> Authenticate()
        {
            return await AuthenticateAppOnly();
        }

        private async Task<bool> AuthenticateAppOnly()
        {
            try
            {
                var appCreds = Auth.SetApplicationOnlyCredentials(
                    ConfigurationManager.AppSettings["token_ConsumerKey".NlsNeutral()],
                    ConfigurationManager.AppSettings["token_ConsumerSecret".NlsNeutral()]);

                if (Settings.Default.AppOnlyBearerToken.IsNullOrEmpty())
                {
                    try
                    {
                        // The token request runs on a worker thread. If it fails, false is
                        // returned and the setting stays empty, so the next call requests a token
                        // again.
                        await Task.Run(() => Auth.InitializeApplicationOnlyCredentials(appCreds));
                    }
                    catch (Exception)
                    {
                        return false;
                    }

                    Settings.Default.AppOnlyBearerToken = appCreds.ApplicationOnlyBearerToken;
                }
                else
                {
                    appCreds.ApplicationOnlyBearerToken = Settings.Default.AppOnlyBearerToken;
                }

                // The credentials become active only here, after they carry a bearer token from
                // one branch or the other.
                Auth.SetCredentials(appCreds);
                return true;
            }
            catch (Exception)
            {
                return false; 
            }
        }
    }
}

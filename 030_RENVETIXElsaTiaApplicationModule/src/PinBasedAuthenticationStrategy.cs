/*
 * Authenticates a user through Twitter's PIN flow. Unless stored user credentials may be reused,
 * it opens the authorization page in the browser and asks for the PIN in a dialog on the UI
 * thread. It then turns the PIN into access credentials and saves the token and secret to the user
 * settings before making them active. The authenticator's flags decide reuse, and all work runs
 * synchronously before a completed task is returned.
 */
using System.Configuration;
using System.Threading.Tasks;
using Tweetinvi;
using Tweetinvi.Core.Exceptions;
using Tweetinvi.Core.Extensions;
using Tweetinvi.Exceptions;
using Tweetinvi.Models;
using System.Windows;
using System.Diagnostics;
using RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.Properties;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using Application = System.Windows.Application;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
    internal class PinBasedAuthenticationStrategy : AbstractAuthenticationStrategy, IAuthenticationStrategy
    {
        public PinBasedAuthenticationStrategy(Authenticator authenticator) : base(authenticator) {}

        public override Task<bool> Authenticate()
        {
            // A new PIN flow runs when no user credentials are known or the authenticator asks for
            // the access token to be cleared. Otherwise the stored settings are applied and true
            // is returned.
            if (!Authenticator.UserCredentialsKnown || Authenticator.ClearAccessToken)
            {
                return Task.FromResult(AuthenticateWithCaptcha());
            }
            
            Authenticator.SetUserCredentialsFromSettings();
            return Task.FromResult(true);
        }

        private bool AuthenticateWithCaptcha()
        {
            var consumerKey = ConfigurationManager.AppSettings["token_ConsumerKey".NlsNeutral()];
            var consumerSecret = ConfigurationManager.AppSettings["token_ConsumerSecret".NlsNeutral()];

            var creds = GetUserCredentials(Authenticator.UiService, consumerKey, consumerSecret);

            // Null comes from a dialog closed without a PIN, or from a verifier result that is not
            // a TwitterCredentials instance.
            if (creds == null)
            {
                return false;
            }

            // After a TwitterException the credentials have no access token. Nothing is then
            // stored or set, and false is returned.
            if (!creds.AccessToken.IsNullOrEmpty())
            {
                Settings.Default.AccessToken = creds.AccessToken;
                Settings.Default.AccessTokenSecret = creds.AccessTokenSecret;
                Settings.Default.Save();
                Auth.SetCredentials(creds);
            }

            return !creds.AccessToken.IsNullOrEmpty();
        }

        /// <summary>
        /// authenticate the account using the PIN-based approach
        /// </summary>
        private TwitterCredentials GetUserCredentials(IUiService service, string consumerKey, string consumerSecret)
        {
            var appCredentials = new TwitterCredentials(consumerKey, consumerSecret);
            try
            {
                var context = AuthFlow.InitAuthentication(appCredentials);

                var url = context.AuthorizationURL;
                if (url.IsNullOrEmpty())
                {
                    // An empty authorization URL is raised as a TwitterException so it takes the
                    // same path as library failures: the message is shown and the key-only
                    // credentials are returned.
                    throw new TwitterException(new ITwitterExceptionInfo[1], url);
                }

                var captchaResult = string.Empty;

                Process.Start(url);
                // The dialog must be created and shown on the UI dispatcher. Invoke blocks until
                // the dialog closes, so captchaResult is set before it is checked below.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    var dialog = new TwitterCaptchaDialog { AllowImplicitCancel = false };
                    dialog.Initialized += (s, e) => {};

                    if (service.ShowDialog(dialog).GetValueOrDefault(false))
                    {
                        captchaResult = dialog.TwitterPin;
                    }
                });

                if (captchaResult.IsNullOrEmpty())
                {
                    return null;
                }

                var credentials = AuthFlow.CreateCredentialsFromVerifierCode(captchaResult, context);

                return credentials as TwitterCredentials;
            }
            catch (TwitterException ex)
            {
                service.Notify(ex.Message);
            }
            // Reached only through the catch. These credentials hold just the consumer key and
            // secret.
            return appCredentials;
        }
    }
}

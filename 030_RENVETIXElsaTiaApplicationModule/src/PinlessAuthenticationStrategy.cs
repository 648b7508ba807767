/*
 * Runs the browser-based OAuth sign-in: it requests an authorization URL whose callback points at
 * a local address, opens that URL in the browser, waits on the shared listener for the redirect,
 * then exchanges the callback's verifier for user credentials. The static request store links the
 * request made in Authenticate to the callback through the id appended to the callback URL.
 */
using System;
using System.Configuration;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using Tweetinvi;
using Tweetinvi.Auth;
using Tweetinvi.Models;
using Tweetinvi.Parameters;
using Resources = RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.Properties.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  internal class PinlessAuthenticationStrategy : AbstractAuthenticationStrategy, IAuthenticationStrategy
  {
    /// <summary>
    /// Serves both as the base of the callback URL and as the listener prefix; HttpListener
    /// prefixes need the trailing slash.
    /// </summary>
    private static string RedirectURL = "http://localhost:10627/".NlsNeutral();
    private IAuthenticatedUser AuthUser;

    /// <summary>
    /// Static, so the request stored during Authenticate is still found when the callback arrives,
    /// whichever instance handles it.
    /// </summary>
    private static readonly IAuthenticationRequestStore _myAuthRequestStore = new LocalAuthenticationRequestStore();

    public PinlessAuthenticationStrategy(Authenticator authenticator) : base(authenticator)
    {
    }

    /// <summary>
    /// Shared listener created by Authenticator.Initialize and stopped by UnInitialize; each
    /// Authenticate call reuses it.
    /// </summary>
    public static HttpListener Listener { get; set; }

    public override async Task<bool> Authenticate()
    {
      var credentials = new TwitterCredentials(ConfigurationManager.AppSettings["token_ConsumerKey".NlsNeutral()],
                                               ConfigurationManager.AppSettings["token_ConsumerSecret".NlsNeutral()]);
      // Receives the authorization URL, not a token; this is what gets opened in the browser.
      var accessToken = string.Empty;

      try
      { 
        // This first client holds only the application's consumer key and secret, which is enough
        // to request the authorization URL.
        Authenticator.TwitterClient = new TwitterClient(credentials);

        string calledBackUrl;
        {
          var id = Guid.NewGuid();
          // We generate a unique id that we will reassociate with our callback

          calledBackUrl = _myAuthRequestStore.AppendAuthenticationRequestIdToCallbackUrl(RedirectURL, id.ToString());
          // Here we generate the callbackurl that wil receive the webhook from twitter

          var authenticationRequest = await Authenticator.TwitterClient.Auth.RequestAuthenticationUrlAsync(calledBackUrl);
          // We now generate the URL to which the you will need to redirect your user so he can authenticate

          await _myAuthRequestStore.AddAuthenticationTokenAsync(id.ToString(), authenticationRequest);
          // We will associate the authentication request to our unique id.

          accessToken = authenticationRequest.AuthorizationURL;
          new RedirectResult(authenticationRequest.AuthorizationURL);
        }
      }
      catch (Exception)
      {
        return false;
      }

      try
      {
        // A running listener means another sign-in is still waiting, so this one gives up instead
        // of rebinding it.
        if (Listener.IsListening)
        {
          return false;
        }
        // Stop before changing prefixes, then register only the redirect address; the callback
        // carries the same base plus a query string, so it is caught.
        Listener.Stop();
        Listener.Prefixes.Clear();
        Listener.Prefixes.Add(RedirectURL);
        Listener.Start();

        RENVETIX.ElsaTia.Common.StartExternalApplication.OpenFileOrUrl(accessToken);
        // Waits until the browser hits the redirect address; the finally block stops the listener
        // whatever the outcome.
        HttpListenerContext context = await Listener.GetContextAsync(); // !!! Hier wartet das Programm scheinbar ewig
                                                                        // auf die Reaktion vom Browser.
        if (context == null)
        {
          return false;
        }
        return ProcessContext(context);
      }
      catch (Exception)
      {
        return false;
      }
      finally
      {
        Listener.Stop();
      }
    }

    private bool ProcessContext(HttpListenerContext listenerContext)
    {
      if (listenerContext == null)
      {
        return false;
      }

      HttpListenerRequest request = listenerContext.Request;

      string verifierCode = request.QueryString["oauth_verifier".NlsNeutral()];
      string authorizationId = request.QueryString["tweetinvi_auth_request_id".NlsNeutral()];

      // Without a verifier in the callback no credentials can be requested.
      if (verifierCode == null)
      {
        return false;
      }

      // The full callback URL is passed because it carries the request id the store needs; Result
      // blocks until installation ends, and the page is written only on success.
      Task<bool> task = InstallCredentialsAsync(verifierCode, authorizationId, listenerContext.Request.Url.ToString());
      if (task.Result)
      {
        GiveFeedback(listenerContext.Response);
      }
      return task.Result;
    }

    private void GiveFeedback(HttpListenerResponse response)
    {
      // AuthUser must already be set by InstallCredentialsAsync; the resource template receives
      // the message, then name, screen name and name again.
      response.StatusCode = 200;
      string twitter = string.Format("<b>{0}</b>".NlsNeutral(), UiStrings.Global__Twitter);
      string elsatia = string.Format("<b>{0}</b>".NlsNeutral(), global::RENVETIX.ElsaTia.I18N.UiStrings.Global__ATLASti);
      string feedback = string.Format(UiStrings.PinlessAuthenticationStrategy__Authentication_successful〳Period〵_You_may_now_issue_〳0〵_queries_from, twitter, elsatia);

      WriteToTwitterPage(response, string.Format(Resources.HttpListenerResponseString,
                                                 feedback,
                                                 AuthUser.Name,
                                                 AuthUser.ScreenName, AuthUser.Name));
    }

    private async Task<bool> InstallCredentialsAsync(string verifierCode, string authorizationId, string url)
    {
      ITwitterCredentials credentials;
      try
      {
        // Reads the request id and verifier from the callback URL and fetches the matching stored
        // request.
        IRequestCredentialsParameters parameters = await RequestCredentialsParameters.FromCallbackUrlAsync(url, _myAuthRequestStore);
        credentials = Authenticator.TwitterClient.Auth.RequestCredentialsAsync(parameters).Result;
      }
      catch (Exception)
      {
        return false;
      }

      if (credentials == null)
      {
        return false;
      }

      // Wenn das vorhergehende Erstellen von Credentials (bei erstmaliger Nutzung) okay ist, müssen oben genannte Credentials-Daten
      // in einer Form gespeichert werden, die es erlaubt, später neue Credential-Objekte zu erstellen, ohne weitere Eingriffe des Benutzers
      // erforderlich zu machen.
      PersistCredentials(credentials);

      // Baut erneut als TwitterClient-Objekt mit den Credentials auf
      Authenticator.TwitterClient = new TwitterClient(credentials);

      // Kept for the confirmation page written by GiveFeedback.
      AuthUser = Authenticator.TwitterClient.Users.GetAuthenticatedUserAsync().Result;

      return true;
    }

    private void WriteToTwitterPage(HttpListenerResponse response, string responseString)
    {
      // Content length is set from the UTF-8 byte count before writing; closing the stream
      // completes the browser's response.
      byte[] buffer = Encoding.UTF8.GetBytes(responseString);
      response.ContentLength64 = buffer.Length;

      var output = response.OutputStream;
      output.Write(buffer, 0, buffer.Length);

      output.Close();
    }
  }
}

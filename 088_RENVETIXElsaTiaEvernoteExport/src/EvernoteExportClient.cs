using System.Collections.Generic;
using System.Linq;
using EvernoteSDK;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;

namespace RENVETIX.ElsaTia.EvernoteExport;

/// <summary>
/// The connection to an Evernote account through the SDK's shared session: signs in, lists the
/// notebooks and names the folder that notes and attachments are exported to.
/// </summary>
public class EvernoteExportClient
{
    private readonly string ConsumerKey;
    private readonly string ConsumerSecret;

    /// <summary>The host that the client signs in to.</summary>
    public EvernoteHost Host { get; }

    /// <summary>The folder that notes and attachments are exported to.</summary>
    public string ExportDirectory { get; }

    public EvernoteExportClient(string consumerKey, string consumerSecret, EvernoteHost host, string exportDirectory)
    {
        ConsumerKey = consumerKey;
        ConsumerSecret = consumerSecret;
        Host = host;
        ExportDirectory = exportDirectory;
    }

    /// <summary>
    /// The host name of an Evernote service, as the OAuth calls and the SDK take it.
    /// </summary>
    public static string DefineHost(EvernoteHost host)
    {
        switch (host)
        {
            case EvernoteHost.ProductionChina:
                return "app.yinxiang.com".NlsNeutral();
            case EvernoteHost.Sandbox:
                return "sandbox.evernote.com".NlsNeutral();
            default:
                return "www.evernote.com".NlsNeutral();
        }
    }

    /// <summary>
    /// Signs in through the SDK's own sign-in; returns whether the session is signed in.
    /// </summary>
    public bool Login()
    {
        ENSession.SetSharedSessionConsumerKey(ConsumerKey, ConsumerSecret, DefineHost(Host));
        ENSession.SharedSession.AuthenticateToEvernote();
        return ENSession.SharedSession.IsAuthenticated;
    }

    /// <summary>
    /// Signs in with an OAuth access token and the account's note store URL; returns whether the
    /// session is signed in.
    /// </summary>
    public bool LoginWithToken(string accessToken, string noteStoreUrl)
    {
        ENSession.SetSharedSessionConsumerKey(ConsumerKey, ConsumerSecret, DefineHost(Host));
        ENSession.SetSharedSessionDeveloperToken(accessToken, noteStoreUrl);
        return ENSession.SharedSession.IsAuthenticated;
    }

    /// <summary>
    /// The account's notebooks; their notes are read when a notebook is opened.
    /// </summary>
    public IEnumerable<Notebook> ListNotebooks()
    {
        return ENSession.SharedSession.ListNotebooks().Select(nb => new Notebook(nb)).ToList();
    }
}

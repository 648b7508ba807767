/*
 * Fetches the list of Evernote notebooks as a business action and stores the result in Notebooks,
 * logging in through an export client when needed. The constructor fixes the credentials, host and
 * export directory, and creates the directory on disk. Login or LoginWithToken may be called first
 * to replace the client and set the login flag; otherwise execution logs in by itself. Rule
 * checking reports a missing key or secret. Execution turns any exception into SystemError and a
 * false result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.EvernoteExport;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
  public class GetEvernoteNotbooksAction : BusinessAction<bool, NoExecuteParameters>
  {
    protected override BusinessAction.TransactionRequirementEnum TransactionRequirement => BusinessAction.TransactionRequirementEnum.Supports;

    public List<Notebook> Notebooks { get; private set; }

    /// <summary>
    /// Set only from the result of the most recent login call; execution skips its own login when
    /// this is already true.
    /// </summary>
    private bool LoggedIn = false;
    private string ConsumerKey;
    private string ConsumerSecret;
    private EvernoteHost Host;
    public EvernoteExportClient ExportClinet { get; private set; }

    private string ExportDirectory;
    public EvernoteSystemError SystemError { get; private set; }

    public GetEvernoteNotbooksAction(string key, string secret, EvernoteHost host, string exportDir)
    {
      this.ConsumerKey = key;
      this.ConsumerSecret = secret;
      this.Host = host;
      SystemError = null;
      // A null or empty directory falls back to a relative folder, so the export location then
      // depends on the process's current directory.
      if (String.IsNullOrEmpty(exportDir))
      {
        ExportDirectory = ".\\Evernote_Export".NlsNeutral();
      }

      else
      {
        ExportDirectory = exportDir;
      }

      // Created at construction so that later exports have a directory to write into.
      if (!Directory.Exists(ExportDirectory)) Directory.CreateDirectory(ExportDirectory);

    }

    public bool Login()
    {
      // Each login builds a new client, so the previous client is replaced even when this login
      // fails.
      ExportClinet = ExportClinet = new EvernoteExportClient(ConsumerKey, ConsumerSecret, Host, ExportDirectory);
      LoggedIn = ExportClinet.Login();
      return LoggedIn;
    }

    public bool LoginWithToken(string accessToken, string noteStoreUrl)
    {
      ExportClinet = new EvernoteExportClient(ConsumerKey, ConsumerSecret, Host, ExportDirectory);
      LoggedIn = ExportClinet.LoginWithToken(accessToken, noteStoreUrl);
      return LoggedIn;
    }

    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();
      if (ConsumerKey == null) ValidationErrors.Add(new IncompleteAuthentificationDataError("ConsumerKey".NlsNeutral()));
      if (ConsumerSecret == null) ValidationErrors.Add(new IncompleteAuthentificationDataError("ConsumerSecret".NlsNeutral()));
    }

    protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
      bool retval = false;
      try
      {
        // When not logged in, one plain login attempt is made; if it fails, the result is false
        // and no SystemError is set.
        if (!LoggedIn) Login();
        if (LoggedIn)
        {
          // A fresh list is built on each successful run; on failure Notebooks keeps its previous
          // value, which is null before any success.
          this.Notebooks = new List<Notebook>();
          foreach (var notebook in ExportClinet.ListNotebooks())
          {
            this.Notebooks.Add(notebook);
          }
          retval = true;
        }
        else
        {
          retval = false;
        }
      }
      catch(Exception ex)
      {
        this.SystemError = new EvernoteSystemError(ex);
        retval = false;
      }
      return retval;
    }
  }

}

/*
 * Opens a web search in the external browser for a set of keywords. The abstract base defines the
 * parameters, a static Execute that goes through the session, and helpers that build a quoted
 * query and launch a URL. The Bing subclass turns that query into a search URL. Null keywords, or
 * keywords that are all blank, make execution return false without opening anything. Launch
 * exceptions are swallowed, so true only means a launch was attempted.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Services
{
  internal class SearchBingInBrowserService : SearchWebInBrowserService
  {
    #region ctor
    public SearchBingInBrowserService(ProjectUiSession session) : base(session) { }
    #endregion

    /// <summary>
    /// Normal merit whatever the keywords are.
    /// </summary>
    protected override ServiceMerit InternalQueryMerit(Parameters parameters) { return ServiceMerit.Normal; }

    protected override bool InternalExecute(Parameters parameters)
    {
      string searchString = GetSearchString(parameters.Keywords);
      if (searchString == null)
      {
        return false;
      }

      // The query is URL-encoded first; for example, keywords {"a b", "c"} build "a b" "c", which
      // encodes to %22a+b%22+%22c%22.
      ShellExecute("http://www.bing.com/search?q=" + WebUtility.UrlEncode(searchString));

      return true;
    }
  }

  public abstract class SearchWebInBrowserService : ServiceBase<SearchWebInBrowserService.Parameters, bool>
  {
    public ProjectUiSession Session { get; }

    protected SearchWebInBrowserService(ProjectUiSession session)
    {
      Contract.RequiresNotNull(session, nameof(session));

      Session = session;
    }

    protected override void CheckParameters(Parameters parameters) { }

    public static ServiceResult<SearchWebInBrowserService, bool> Execute(ProjectSession session, Parameters parameters)
    {
      Contract.RequiresNotNull(session, nameof(session));

      return session.ExecuteService<SearchWebInBrowserService, Parameters, bool>(parameters);
    }

    #region Parameters
    public struct Parameters
    {
      public readonly string[] Keywords;

      public Parameters(params string[] keywords)
      {
        Keywords = keywords;
      }
    }
    #endregion

    /// <summary>
    /// Drops null, empty and whitespace-only keywords, puts each remaining one in double quotes and
    /// joins them with single spaces; for example, {"cat", " ", "big dog"} gives "cat" "big dog".
    /// Returns null for a null array or when no keyword is left.
    /// </summary>
    protected static string GetSearchString(string[] keywords)
    {
      if (keywords == null)
      {
        return null;
      }

      var words = keywords.Where(e => !string.IsNullOrWhiteSpace(e)).Select(e => "\"" + e + "\"");

      if (!words.Any())
      {
        return null;
      }

      return String.Join(" ", words);
    }

    /// <summary>
    /// Any exception from the launch is caught and dropped, so callers cannot tell whether a
    /// browser actually opened.
    /// </summary>
    protected static void ShellExecute(string url)
    {
      try
      {
        StartExternalApplication.OpenFileOrUrl(url, "open");
      }
      catch (Exception)
      {
        // ignored.
      }
    }
  }
}

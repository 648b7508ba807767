/*
 * Collects documents, document groups, tags, tag groups and folders into one Parameters object and
 * asks the session to run the retrieval tool service with it. The shorter overloads fill every
 * omitted list with a new empty list and pass through to two full overloads. One full overload is
 * for documents and sets IsDocumentScope true; the other is for tags, leaves the document lists
 * empty and sets it false. Both choose the window title from the retrieval category and use the
 * main window's UI service when the caller passes none. The abstract class only keeps the session
 * and checks that a UI service arrived; the session runs whatever implementation it holds for this
 * type.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.UI.Services
{
  public abstract class RetrievalToolService : ServiceBase<RetrievalToolService.Parameters>
  {
    #region Public API

    #region Documents

    /// <summary>
    /// Documents only: supplies an empty group list so the full document overload gets non-null
    /// lists.
    /// </summary>
    public static void Execute(
      ProjectUiSession session,
      List<Document> documents,
      IPrimaryRegion region,
      RetrievalCategory category,
      IUiService uiService = null)
    {
      Execute(session, documents, new List<DocumentGroup>(), region, category, uiService); //Documents
    }

    /// <summary>
    /// Document groups only: supplies an empty document list for the same reason.
    /// </summary>
    public static void Execute(
      ProjectUiSession session,
      List<DocumentGroup> groups,
      IPrimaryRegion region,
      RetrievalCategory category,
      IUiService uiService = null)
    {
      Execute(session, new List<Document>(), groups, region, category, uiService); //DocumentGroups
    }

    /// <summary>
    /// Supplies an empty folder list, because the full overload rejects a null folder list.
    /// </summary>
    public static void Execute(
      ProjectUiSession session,
      List<Document> documents,
      List<DocumentGroup> groups,
      IPrimaryRegion region,
      RetrievalCategory category,
      IUiService uiService = null)
    {
      Execute(session, documents, groups, new List<Folder>(), region, category, uiService);
    }

    public static void Execute(
      ProjectUiSession session,
      List<Document> documents,
      List<DocumentGroup> groups,
      List<Folder> folders,
      IPrimaryRegion region,
      RetrievalCategory category,
      IUiService uiService = null)
    {
      // Each list must be non-null but may be empty; the shorter overloads depend on this when
      // they pass fresh empty lists.
      Contract.RequiresNotNull(documents, "documents");
      Contract.RequiresNotNull(groups, "groups");
      Contract.RequiresNotNull(folders, "folders");
      Contract.RequiresNotNull(region, "region");
      Contract.RequiresNotNull(category, "category");

      var windowsTitle = CreateWindowsTitle(category);

      // Tag and tag-group lists are always empty here and IsDocumentScope is true, which marks a
      // document-side retrieval; Owner is null when the session has no main window.
      var parameters = new Parameters
      {
        Documents = documents,
        DocumentGroups = groups,
        Folders = folders,
        Region = region,
        RetrievalCategory = category,
        WindowsTitle = windowsTitle,
        Service = uiService ?? session.MainWindow.UiService,
        Owner = session.MainWindow?.InternalWindow,
        Tags = new List<Tag>(),
        TagGroups = new List<TagGroup>(),
        IsDocumentScope = true
      };

      // No result comes back to the caller; whatever the service produces stays inside it.
      session.ExecuteService<RetrievalToolService, Parameters>(parameters);
    }
    #endregion

    #region Tags
    /// <summary>
    /// Tags only: supplies an empty tag-group list and passes on to the tag overload.
    /// </summary>
    public static void Execute(ProjectUiSession session, List<Tag> tags, IPrimaryRegion region, RetrievalCategory category, IUiService uiService = null) { Execute(session, tags, new List<TagGroup>(), region, category, uiService); }

    /// <summary>
    /// Tag groups only: supplies an empty tag list.
    /// </summary>
    public static void Execute(ProjectUiSession session, List<TagGroup> groups, IPrimaryRegion region, RetrievalCategory category, IUiService uiService = null) { Execute(session, new List<Tag>(), groups, region, category, uiService); }

    /// <summary>
    /// Supplies an empty folder list, because the full tag overload requires one.
    /// </summary>
    public static void Execute(ProjectUiSession session, List<Tag> tags, List<TagGroup> groups, IPrimaryRegion region, RetrievalCategory category, IUiService uiService = null)
    {
      Execute(session, tags, groups, new List<Folder>(), region, category, uiService);
    }

    public static void Execute(
      ProjectUiSession session,
      List<Tag> tags,
      List<TagGroup> groups,
      List<Folder> folders,
      IPrimaryRegion region,
      RetrievalCategory category,
      IUiService uiService = null)
    {
      // Same rule as the document path: lists must be non-null but may be empty.
      Contract.RequiresNotNull(tags, "tags");
      Contract.RequiresNotNull(groups, "groups");
      Contract.RequiresNotNull(folders, "folders");
      Contract.RequiresNotNull(region, "region");
      Contract.RequiresNotNull(category, "category");

      var windowsTitle = CreateWindowsTitle(category);

      // Mirrors the document path: the document lists are empty, the caller's tags and tag groups
      // are passed through, and IsDocumentScope is false.
      var parameters = new Parameters
      {
        Documents = new List<Document>(),
        DocumentGroups = new List<DocumentGroup>(),
        Folders = folders,
        Region = region,
        RetrievalCategory = category,
        WindowsTitle = windowsTitle,
        Service = uiService ?? session.MainWindow.UiService,
        Owner = session.MainWindow?.InternalWindow,
        Tags = tags,
        TagGroups = groups,
        IsDocumentScope = false
      };

      session.ExecuteService<RetrievalToolService, Parameters>(parameters);
    }
    #endregion

    /// <summary>
    /// Starts from the text-search title, so Phrase and any category without a case get it; for
    /// example, Regex ends with the regular-expression title and SentimentAnalysis with the
    /// sentiment title.
    /// </summary>
    private static string CreateWindowsTitle(RetrievalCategory category)
    {
      var windowsTitle = UiStrings.Global__Text_Search.UiString();
      switch (category)
      {
        case RetrievalCategory.Phrase:
          windowsTitle = UiStrings.Global__Text_Search.UiString();
          break;
        case RetrievalCategory.Regex:
          windowsTitle = UiStrings.Global__Regular_Expression_Search.UiString();
          break;
        case RetrievalCategory.EntityRecognition:
          windowsTitle = UiStrings.PDFDocumentToolbarTemplates__Named_Entity_Recognition_〳ParenOpen〵AI〳ParenClose〵.UiString();
          break;
        case RetrievalCategory.SentimentAnalysis:
          windowsTitle = UiStrings.PDFDocumentToolbarTemplates__Sentiment_Analysis_〳ParenOpen〵AI〳ParenClose〵.UiString();
          break;
      }

      return windowsTitle;
    }

    /// <summary>
    /// Built only by the full Execute overloads. The IEnumerable fields hold the List instances
    /// made or received there, and Owner is the WPF window handed on as the dialog owner.
    /// </summary>
    public class Parameters
    {
      public IUiService Service;
      public IPrimaryRegion Region;
      public IEnumerable<Document> Documents;
      public IEnumerable<DocumentGroup> DocumentGroups;
      public IEnumerable<Tag> Tags;
      public IEnumerable<TagGroup> TagGroups;
      public RetrievalCategory RetrievalCategory;
      public string WindowsTitle;
      public Window Owner;
      public IEnumerable<Folder> Folders;
      /// <summary>
      /// True when the request came through a document overload, false when it came through a tag
      /// overload.
      /// </summary>
      public bool IsDocumentScope;
    }
    #endregion

    public ProjectUiSession Session { get; }

    public RetrievalToolService(ProjectUiSession session)
    {
      Session = session;
    }

    /// <summary>
    /// The UI service is optional in the Execute overloads, which then take the main window's;
    /// running the service fails if neither is there.
    /// </summary>
    protected override void CheckParameters(Parameters parameters)
    {
      Contract.RequiresNotNull(parameters, nameof(parameters));
      Contract.RequiresNotNull(parameters.Service, nameof(parameters.Service));
    }
  }
}

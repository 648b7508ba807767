/*
 * A view model for the margin beside a document location: it lists the codes (tags) linked to the
 * location's quotation, together with the suggested codes the context supplies. UpdateContext
 * reads the context's quotation and rebuilds CodingItems on the dispatcher thread. The link
 * methods create a quotation for the location first when none exists, then apply coding actions.
 * They run either inside UiService.ExecuteWork or inside a work unit the caller passes in. Dispose
 * releases every item, and after that no further rebuilds happen.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels
{
    /// <summary>
    /// Items are rebuilt from Context, and only links whose relation type equals CodingRelation
    /// count as coding links.
    /// </summary>
    public class MarginViewModel : ViewModelBase, IDisposable
  {
    #region Properties

    private ObservableCollection<CodingItem> _CodingItems;

    /// <summary>
    /// Set for the duration of an Unlink call's ExecuteWork, so a nested Unlink call made meanwhile
    /// returns at once.
    /// </summary>
    private bool LinkingInProgress;

    internal RelationType CodingRelation { get; }

    public ObservableCollection<CodingItem> CodingItems
    {
      get
      {
        return this._CodingItems;
      }

      private set
      {
        // Uses Object.Equals, so assigning the same collection raises no change notification.
        var changes = !Object.Equals(this._CodingItems, value);
        this._CodingItems = value;
        if (changes) { this.OnPropertyChanged(nameof(this.CodingItems)); }
      }
    }

    private Model.CoreModel.Quotation _Quotation;

    public Model.CoreModel.Quotation Quotation
    {
      get
      {
        return this._Quotation;
      }

      set
      {
        // Reference comparison, so only assigning a different quotation instance notifies
        // bindings.
        var changes = !Object.ReferenceEquals(this._Quotation, value);
        this._Quotation = value;
        if (changes) { this.OnPropertyChanged(nameof(this.Quotation)); }
      }
    }

    private string _Title;

    public string Title
    {
      get
      {
        return this._Title;
      }

      set
      {
        var changes = this._Title != value;
        this._Title = value;
        if (changes) { this.OnPropertyChanged(nameof(this.Title)); }
      }
    }

    private LocationContext _Context;

    public LocationContext Context
    {
      get
      {
        return this._Context;
      }

      set
      {
        var changes = !ReferenceEquals(this._Context, value);
        this._Context = value;
        if (changes) { this.OnPropertyChanged(nameof(this.Context)); }
      }
    }

    private bool _IsSuggested;

    public bool IsSuggested
    {
      get
      {
        return this._IsSuggested;
      }

      set
      {
        var changes = this._IsSuggested != value;
        this._IsSuggested = value;
        if (changes) { this.OnPropertyChanged(nameof(this.IsSuggested)); }
      }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Fills four fixed items and sets IsSuggested. Context, session and CodingRelation stay unset
    /// with this constructor.
    /// </summary>
    public MarginViewModel()
      : base()
    {
      this.CodingItems = new ObservableCollection<CodingItem>();
      this.CodingItems.Add(new CodingItem("Animal".NlsNeutral(), 0, false, true, true));
      this.CodingItems.Add(new CodingItem("Plant".NlsNeutral(), 1, true, true, false));
      this.CodingItems.Add(new CodingItem("Mushroom".NlsNeutral(), 2, false, true, true));
      this.CodingItems.Add(new CodingItem("Person::John Smith".NlsNeutral(), 0, true, true, false));
      this.IsSuggested = true;
    }

    /// <summary>
    /// context must not be null. The relation given here decides which links every later query
    /// treats as coding links.
    /// </summary>
    public MarginViewModel(LocationContext context, RelationType codingRelation, ISession session, IUiService service = null)
      : base(session: session, service: service)
    {
      Contract.RequiresNotNull(context, nameof(context));

      this.CodingRelation = codingRelation;
      this.CodingItems = new ObservableCollection<CodingItem>();

      this.Context = context;
      // Assigned again after the base call, so this view model uses the same service argument.
      this.UiService = service;
    }

    #endregion

    public void Dispose()
    {
      Dispose( true );
    }

    #region Methods

    internal void UpdateContext()
    {
      // No quotation means the location is not resolved yet, so the margin is in suggested-only
      // mode.
      var quotation = this.Context.Quotation;

      this.IsSuggested = quotation == null;
      if (quotation != null)
      {
        this.Quotation = quotation;
      }

      this.UpdateCodingItems();
    }

    private void UpdateCodingItems()
    {
      // A missing dispatcher or a disposed instance skips the rebuild entirely.
      if (this.Dispatcher == null || DisposedValue)
      { return; }

      // CodingItems is an ObservableCollection that UI can bind to, so it is changed only on the
      // dispatcher thread: directly when already there, otherwise queued at Background priority.
      if (this.Dispatcher.CheckAccess())
      {
        this.UpdateCodingItemsWorker();
      }
      else
      {
        this.Dispatcher.InvokeAsync(
          this.UpdateCodingItemsWorker,
          DispatcherPriority.Background);

      }
    }

    private void UpdateCodingItemsWorker()
    {
      // Old items are disposed before clearing because the collection owns them. The same
      // collection instance is kept so bindings stay attached.
      if (this.CodingItems != null)
      {
        foreach (var each in this.CodingItems)
        {
          each.Dispose();
        }
        this.CodingItems.Clear();
      }
      else
      {
        this.CodingItems = new ObservableCollection<CodingItem>();
      }

      var myItems = new HashSet<CodingItem>();

      var suggestedItems = new List<SuggestedTag>();
      // Copies the suggestions into a local list, so entries matched to existing links can be
      // removed without touching the context's collection.
      if (this.Context.SuggestedCodes != null)
      {
        suggestedItems.AddRange(this.Context.SuggestedCodes);
      }

      if (this.Context.Quotation != null)
      {
        // Add present items

        var links =
          this.Context.Quotation.IncomingLinks.Where(lnk => lnk.RelationType == this.CodingRelation);
        // Cast<Tag> requires every coding-link source to be a Tag; any other source type throws
        // when the sequence is enumerated.
        var tags = links.Select(each => each.Source).Cast<Tag>();

        myItems.UnionWith(this.CodingItems);
        // Tags already represented by an item in myItems are skipped, so a tag is not listed
        // twice.
        var presentTags =
          tags
            .Where(each => !myItems.Any(ci => ci.Tag == each))
            .ToArray();

        if (presentTags.Any())
        {
          // Takes each tag's outgoing link of the coding relation whose source is that tag and whose
          // target is the current quotation.
          var presentLinks =
            presentTags.Select(
                each =>
                each.OutgoingLinks.FirstOrDefault(
                  eachLink => eachLink.Source == each
                    && eachLink.Target == this.Context.Quotation
                    && eachLink.RelationType == this.CodingRelation))
              .ToArray();

          // Each found link becomes an item for a code that is already applied. A tag with no
          // matching outgoing link yields null here.
          var linkedItems =
            presentLinks
              .Select(each => new CodingItem(each))
              .ToArray();
          if (linkedItems != null)
          {
            myItems.UnionWith(linkedItems);
          }

          // Update suggested

          foreach (var item in linkedItems)
          {
            // Name matching is exact. For suggestions Animal and Plant on a quotation coded with
            // Plant, the Plant item takes the suggestion and is marked suggested. Plant then
            // leaves the list, so only Animal is added below as a new suggested item: two items in
            // total.
            var suggested = suggestedItems.Find(i => i.Name == item.Title);
            if (suggested != null)
            {
              item.SuggestedCode = suggested;
              item.IsSuggested = true;
              suggestedItems.Remove(suggested);
            }
          }
        }
      }


      // Add new suggested
      foreach (var each in suggestedItems)
      {
        // Suggestions that matched no applied code become items of their own.
        myItems.Add(new CodingItem(each));
      }

      // Items added from the set have no defined order.
      this.CodingItems.AddRange(myItems);
    }

    internal Boolean IsLinked(String codeName)
    {
      // An unresolved context has no quotation to inspect, so nothing counts as linked.
      if (this.Context == null || this.Context.IsUnresolved)
      {
        return false;
      }

      // True if any coding link into the quotation comes from a source whose Name equals codeName
      // under case-sensitive comparison.
      return
        this.Context.Quotation.IncomingLinks
          .Where(lnk => lnk.RelationType == this.CodingRelation)
          .ToArray()
          .Any(each => each.Source.Name == codeName)
           ;
    }

    internal void LinkTo(string codename)
    {
      var pSession = this.Session as ProjectSession;
      if (pSession == null || pSession.State == SessionState.ShuttingDown) { return; }

      // Runs inside a work unit titled for undo, so quotation creation and coding form one unit.
      this.UiService.ExecuteWork(
        false,
        I18N.I18N.UiStrings.MarginViewModel__LinkTo__Execute_undoTitle.UiString(),
        (wu) =>
        {
          var quotation = this.Context.Quotation;
          // With no quotation yet, one is created over the context's location on the document's
          // default layer, using a content iterator limited to that location.
          if (quotation == null)
          {
            var it =
              this.GetContentIterator(this.Context, pSession);
            var action =
              new CreateQuotationAction(
                pSession,
                this.Context.Document.DefaultLayer(),
                this.Context.Location,
                it);
            if (action.IsValid(wu))
            {
              quotation = action.Execute(wu);
            }
          }

          var names = new List<string> { codename };
          // Makes the context point at the quotation just created or found before the coding
          // action reads Context.Quotation.
          this.Context.ResolveQuotation(quotation);
          var quotations = new List<Model.CoreModel.Quotation> { this.Context.Quotation };

          var action2 =
            new CreateQuotationCodingAction(this.Session as ProjectSession, quotations, names, false);
          // Codes the quotation with the single code name.
          action2.Execute(wu);
          return WorkUnit.WorkOutcome.Committed;
        });
    }

    internal void LinkToWorker(String[] codenames, WorkUnit wu)
    {
      // Needs at least one code name. Unlike LinkTo, it uses the caller's work unit instead of
      // starting its own.
      Contract.RequiresNotEmpty(codenames, nameof(codenames));
      var session = this.Session as ProjectSession;
      if (session == null || session.State == SessionState.ShuttingDown)
      { return; }

      var quotation = this.Context.Quotation;
      if (quotation == null)
      {
        var it =
          GetContentIterator(Context, session);
        var action =
          new CreateQuotationAction(session, this.Context.Document.DefaultLayer(), this.Context.Location, it);
        if (action.IsValid(wu))
        {
          quotation = action.Execute(wu);
        }

        // Resolution happens only when a quotation had to be created; an existing one is already
        // in the context.
        this.Context.ResolveQuotation(quotation);
      }

      var quotations = new List<Model.CoreModel.Quotation> { this.Context.Quotation };

      var action2 = new CreateQuotationCodingAction(this.Session as ProjectSession, quotations, codenames, false);
      action2.Execute(wu);
    }

    internal void LinkToSuggestedWorker(String[] codenames, WorkUnit wu, bool categorize = false)
    {
      var pSession = this.Session as ProjectSession;
      if (pSession == null || pSession.State == SessionState.ShuttingDown)
      { return; }
      var project = pSession.Project;

      // Titles of the items currently marked suggested. The query is lazy, so it reads CodingItems
      // each time it is enumerated.
      var suggested =
        this.CodingItems
          .Where(each => each.IsSuggested == true)
          .Select(each => each.Title);

      // Only requested names that are also suggested get linked. For example, codenames {A, B}
      // with suggested titles {B, C} links only B.
      var relevantNames = codenames.Intersect(suggested);
      if (relevantNames.Any())
      {
        this.LinkToWorker(relevantNames.ToArray(), wu);
      }

      // Without categorize, the work ends after linking.
      if (categorize == false) { return; }

      var categorizable =
        from each in this.CodingItems
        where relevantNames.Contains(each.Title)
        select each.SuggestedCode;

      // Suggested codes are grouped by their Category. Each category name maps to a tag group,
      // matched ignoring case under the current culture.
      foreach (var grp in categorizable.GroupBy(each => each.Category))
      {
        var groupName = grp.Key;

        var group =
          project
            .TagGroups
            .FirstOrDefault(
              each => each.Name.Equals(groupName, StringComparison.CurrentCultureIgnoreCase));

        // A missing group is created in the same work unit, with the category as its name.
        if (group == null)
        {
          var action1 = new CreateNormalTagGroupAction(pSession);
          action1.Name = groupName;
          group = action1.Execute(wu);
        }

        // Resolves the group's suggested codes to project codes, then adds them to the group,
        // whether it was found or just created.
        var items = project.GetCodes(grp);
        var action2 = new AddTagsToTagGroupAction(pSession, group);
        action2.Items = items.ToArray();
        action2.Execute(wu);
      }
    }

    internal void LinkToSuggestedWorker(SuggestedTag[] suggested, bool categorize, WorkUnit wu)
    {
      var pSession = this.Session as ProjectSession;
      if (pSession == null || pSession.State == SessionState.ShuttingDown) { return; }
      var proj = pSession.Project;

      var suggestedNames =
        this.CodingItems
          .Where(each => each.IsSuggested == true)
          .Select(each => each.Title);

      // Keeps the given suggestions whose name matches a currently suggested item's title.
      var relevantNames = suggested.Where(each => suggestedNames.Contains(each.Name));

      if (relevantNames.Any())
      {
        this.LinkToWorker(relevantNames.Select(each => each.Name).ToArray(), wu);
      }

      // This overload groups by category regardless of the categorize argument.
      var categorizable = relevantNames.GroupBy(each => each.Category);
      foreach (var grp in categorizable)
      {
        var groupName = grp.Key;

        var group =
          proj.TagGroups
              .FirstOrDefault(each => each.Name.Equals(groupName, StringComparison.CurrentCultureIgnoreCase));
        // Unlike the other overload, tags are added only to a group created here; an existing
        // group with the same name is left unchanged.
        if (group == null)
        {
          var action1 = new CreateNormalTagGroupAction(pSession);
          action1.Name = groupName;
          group = action1.Execute(wu);

          var action2 = new AddTagsToTagGroupAction(pSession, group);
          var items = proj.GetCodes(grp);
          action2.Items = items.ToArray();
          action2.Execute(wu);
        }
      }
    }

    internal void Unlink(string codename)
    {
      // A null name, or an unlink already running, makes this a no-op.
      if (codename == null || LinkingInProgress)
      { return; }

      var pSession = this.Session as ProjectSession;
      if (pSession == null || pSession.State == SessionState.ShuttingDown)
      { return; }

      var links = this.GetCodingLinks(codename);

      // The links are gathered before the flag is set and before the work starts.
      LinkingInProgress = true;

      this.UiService.ExecuteWork(
        false,
        I18N.I18N.UiStrings.MarginViewModel__Unlink__Execute_undoTitle.UiString(),
        (wu) =>
        {
          var action = new DeleteLinksAction(this.Session as ProjectSession, links);
          if (action.IsValid(wu))
          {
            action.Execute(wu);
          }

          return WorkUnit.WorkOutcome.Committed;
        });

      // Cleared after ExecuteWork returns, so later Unlink calls are accepted again.
      LinkingInProgress = false;
    }

    internal void Unlink(Tag code)
    {
      if (code == null || LinkingInProgress)
      { return; }

      var pSession = this.Session as ProjectSession;
      if (pSession == null || pSession.State == SessionState.ShuttingDown) { return; }

      var links = this.GetCodingLinks(code);

      LinkingInProgress = true;

      this.UiService.ExecuteWork(
        false,
        I18N.I18N.UiStrings.MarginViewModel__Unlink__Execute_undoTitle2.UiString(),
        (wu) =>
        {
          var action = new DeleteLinksAction(this.Session as ProjectSession, links);
          if (action.IsValid(wu))
          {
            action.Execute(wu);
          }

          return WorkUnit.WorkOutcome.Committed;
        });

      LinkingInProgress = false;
    }

    internal void UnlinkSuggestedWorker(String codename, WorkUnit unitOfWork)
    {
      Contract.RequiresNotEmptyOrWhiteSpace(codename, nameof(codename));
      Contract.RequiresNotNull(unitOfWork, nameof(unitOfWork));

      // Considers only suggested items that carry a Tag with this exact name, and gathers that
      // tag's coding links into the current quotation.
      var links =
        this.CodingItems.Where(
          each => each.IsSuggested && each.Tag != null && each.Tag.Name == codename)
          .SelectMany(
            each => each.Tag.OutgoingLinks.Where(
              lnk => lnk.Target == this.Context.Quotation && lnk.RelationType == this.CodingRelation));

      // With no such links, no delete action is created.
      if (links.Any())
      {
        var action = new DeleteLinksAction(this.Session as ProjectSession, links);

        if (action.IsValid(unitOfWork))
        {
          action.Execute(unitOfWork);
        }
      }
    }

    private IEnumerable<Link> GetCodingLinks(String codename)
    {
      // A deferred query: it is evaluated when DeleteLinksAction enumerates it, not when this
      // method returns.
      return
        Context.Quotation.IncomingLinks
          .Where(lnk => lnk.RelationType == this.CodingRelation && lnk.Source.Name == codename);
    }

    private IEnumerable<Link> GetCodingLinks(Tag code)
    {
      var quot = this.Context.Quotation;
      var links =
        quot.IncomingLinks
          .Where(lnk => lnk.RelationType == this.CodingRelation && lnk.Source == code);

      return links;
    }

    private ITextualContentIterator GetContentIterator(LocationContext context, ProjectSession session)
    {
      // Limits text iteration to the context's location within the document's medium; the
      // service's Result is the iterator handed to CreateQuotationAction.
      var parameters =
        new TextualContentIteratorService.Parameters
        {
          LimitingLocation = context.Location,
          Medium = context.Document.Medium
        };

      var iterator = TextualContentIteratorService.Execute(session, parameters);
      return iterator.Result;
    }

    #endregion

    #region IDisposable Support
    /// <summary>
    /// Once true, Dispose does nothing more and UpdateCodingItems returns early.
    /// </summary>
    private Boolean DisposedValue = false; // To detect redundant calls

    protected virtual void Dispose(Boolean disposing)
    {
      if (!DisposedValue)
      {
        if (disposing)
        {
          // Only the explicit Dispose path touches the items, because they are managed objects.
          if(this.CodingItems != null)
          {
            foreach(var each in this.CodingItems)
            {
              each.Dispose();
            }
            this.CodingItems.Clear();
            // Setting null raises a CodingItems change, so bindings release the collection.
            this.CodingItems = null;
          }
        }

        DisposedValue = true;
      }
    }

    #endregion
  }
}

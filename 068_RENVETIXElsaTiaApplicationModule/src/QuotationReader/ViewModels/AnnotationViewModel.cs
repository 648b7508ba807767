/*
 * Holds the coding items shown for one quotation location and applies coding changes to it.
 * UpdateContext takes the quotation from Context, then rebuilds CodingItems on the dispatcher
 * thread from two sources: the quotation's incoming links of CodingRelation and the context's
 * suggested tags. LinkTo and LinkToCore create the quotation if it does not exist yet and then add
 * a coding. LinkToWorker and LinkToSuggestedWorker hand code names to AiAnalysisCodingApplyHelper.
 * Unlink and UnlinkSuggestedWorker delete coding links. After Dispose, CodingItems is null and
 * later rebuilds return early.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

using I18N=RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

public class AnnotationViewModel : ViewModelBase, IDisposable
{

	#region Init

	/// <summary>
	/// Fills CodingItems with four fixed sample items and sets IsSuggested, but sets no Context,
	/// session or relation.
	/// </summary>
	public AnnotationViewModel()
	{
		CodingItems = new ObservableCollection<CodingItem>
		{
			new CodingItem("Animal".NlsNeutral(), 0, false, true, true),
			new CodingItem("Plant".NlsNeutral(), 1, true, true, false),
			new CodingItem("Mushroom".NlsNeutral(), 2, false, true, true),
			new CodingItem("Person::John Smith".NlsNeutral(), 0, true, true, false)
		};
		IsSuggested = true;
	}

	/// <summary>
	/// Context must not be null, because every coding operation reads it. CodingItems starts empty
	/// until UpdateContext runs.
	/// </summary>
	public AnnotationViewModel(LocationContext context, RelationType codingRelation, ISession session, bool isReadonly, IUiService service = null) : base(session, service)
	{
		Contract.RequiresNotNull(context, nameof(context));
		this.CodingRelation = codingRelation;
		this.CodingItems = new ObservableCollection<CodingItem>();
		this.IsReadonly = isReadonly;
		this.Context = context;
		UiService = service;
	}

	#endregion Init

	#region Public Interface

	internal void UpdateContext()
	{
		// IsSuggested is true only while the location has no quotation yet. Quotation is
		// overwritten only by a non-null value, so an earlier quotation stays in place.
		IsSuggested = Context.Quotation == null;
		if (Context.Quotation != null) { Quotation = Context.Quotation; }
		UpdateCodingItems();
	}

	#endregion Public Interface

	#region Coding Operations	
	private void UpdateCodingItems()
	{
		// Returns early when no dispatcher is attached yet or the instance has been disposed,
		// since CodingItems may be null then.
		if (this.Dispatcher == null || this.DisposedValue)
		{
			//dispose has been disposed already or not hooked to dispatcher yet, can't update
			return;
		}
		//need to wait for dispatcher, otherwise crashes
		if (this.Dispatcher.CheckAccess())
		{
			UpdateCodingItemsWorker();
		}
		else
		{
			// Off the UI thread, the rebuild is queued at Background priority, so CodingItems is
			// changed only on the dispatcher thread.
			this.Dispatcher.InvokeAsync(UpdateCodingItemsWorker, DispatcherPriority.Background);
		}
	}

	/// <summary>
	/// Disposes and clears the old items before rebuilding, so no stale item outlives the rebuild.
	/// </summary>
	private void UpdateCodingItemsWorker()
	{
		if (this.CodingItems != null)
		{
			foreach(CodingItem LoopVariable in this.CodingItems)
			{
				var item = LoopVariable;
				item.Dispose();
			}
			this.CodingItems.Clear();
		}
		else
		{
			CodingItems = new ObservableCollection<CodingItem>();
		}

		HashSet<CodingItem> myItems = new HashSet<CodingItem>();

		var sugCodes = new List<SuggestedTag>();

		// Copies the suggested codes into a local list, so matched entries can be removed without
		// touching Context.
		if (Context.SuggestedCodes != null) { sugCodes.AddRange(Context.SuggestedCodes); }

		if (Context.Quotation != null)
		{
			IEnumerable<Link> existingLinks = Context.Quotation.IncomingLinks.Where(lnk => lnk.RelationType == CodingRelation);
			HashSet<Link> aiLinks = new HashSet<Link>(existingLinks);
			// Every source of a coding link is cast to Tag, one tag for each link.
			IEnumerable<Tag> existingTags = existingLinks.Select(each => each.Source).Cast<Tag>();

			myItems.UnionWith(CodingItems);

			// Tags already represented by an item in myItems are skipped.
			Tag[] newTags = existingTags
				.Where(each => !myItems.Any(ci => ci.Tag == each))
				.ToArray();

			if (newTags.Any())
			{
				// Each tag is turned into its first coding link to this quotation, and that link
				// seeds the CodingItem.
				CodingItem[] newItems = newTags.Select(each => existingLinks.FirstOrDefault(eachLink => eachLink.Source == each))
					.ToArray()
					.Select(each => new CodingItem(each, IsReadonly, Session as ProjectUiSession, UiService))
					.ToArray();
				// Later suggested tags are added to the same set, so all items reach CodingItems
				// in one AddRange call.
				if (newItems != null) { myItems.UnionWith(newItems); }
				foreach(var item in newItems)
				{
					// An item counts as AI-created if any coding link from its tag to this
					// quotation reports IsCreatedByAi.
					item.IsCreatedByAi = aiLinks.Any(link => link.Source == item.Tag && link.IsCreatedByAi());
					// Attaches the first suggestion whose Name equals the item's Title and removes
					// it from the list. For example, with suggestions A and B and a link to A,
					// item A becomes suggested and only B gets its own item below.
					var code = sugCodes.Find(i => i.Name == item.Title);
					if (code != null)
					{
						item.SuggestedCode = code;
						item.IsSuggested = true;
						sugCodes.Remove(code);
					}
				}
			}
		}

		foreach (SuggestedTag suggested in sugCodes)
		{
			myItems.Add(new CodingItem(suggested, Session as ProjectUiSession, IsReadonly));
		}

		CodingItems.AddRange(myItems);
	}

	/// <summary>
	/// Returns false when the context is missing or unresolved. Otherwise it checks coding links by
	/// source name, e.g. true for "Plant" if a tag named "Plant" codes this quotation.
	/// </summary>
	internal bool IsLinked(string codeName)
	{
		if (Context == null || Context.IsUnresolved) return false;
		return Context.Quotation.IncomingLinks.Where(lnk => lnk.RelationType == CodingRelation).ToArray()
			.Any(each => each.Source.Name == codeName);
	}
	/// <summary>
	/// Set this to know if is a Call HU or Call AI
	/// </summary>
	internal SystemPrincipalKind? ActingPrincipal { get; set; }

	/// <summary>
	/// Check if this code is a suggested code
	/// </summary>
	/// <param name="codename">Code name</param>
	/// <returns>True if is a suggested code ; otherwise False</returns>
	internal bool IsSuggestedCode(string codename) =>
		this.CodingItems.Any(item => item.IsSuggested && string.Equals(item.Title, codename, StringComparison.Ordinal));

	/// <summary>
	/// Links selected text to the selected code
	/// </summary>
	/// <param name="codename">Code name</param>
	internal void LinkTo(string codename)
	{
		if (!(Session as ProjectSession is { State: not SessionState.Disposed } session)) { return; }

		// The acting principal applies only to suggested codes. Linking a code that is not
		// suggested runs as the session's own user.
		SystemPrincipalKind? effectivePrincipal = IsSuggestedCode(codename) ? ActingPrincipal : null;

		UiService.ExecuteWork(
			false,
			RENVETIX.ElsaTia.I18N.UiStrings.Global__Coding.UiString(),
			(wu) => LinkToCore(codename, wu, effectivePrincipal));

	}

	internal WorkUnit.WorkOutcome LinkToCore(string codename, WorkUnit wu, SystemPrincipalKind? effectivePrincipal)
	{
		if (Session as ProjectSession is not { State: not SessionState.Disposed } session)
		{
			return WorkUnit.WorkOutcome.Aborted;
		}

		// A using block on null is allowed, so ActingAs scopes the principal only when one is
		// given and ends it when the block exits.
		using (effectivePrincipal is { } p ? session.ActingAs(p) : null)
		{
			Quotation quotation = Context.Quotation;
			// With no quotation yet, one is created over Context.Location. If the create action is
			// not valid, quotation stays null.
			if (quotation == null)
			{
				ITextualContentIterator iterator = GetContentIterator(Context, session);
				var createQuotationAction = new CreateQuotationAction(session, Context.Source.DefaultLayer(), Context.Location, iterator);
				if (createQuotationAction.IsValid(wu))
				{
					quotation = createQuotationAction.Execute(wu);
				}
			}

			List<string> codeNames = new() { codename };
			// Resolves the context to the new quotation before reading Context.Quotation for the
			// coding parameters.
			Context.ResolveQuotation(quotation, false);
			CreateCodingParameters createCodingParameters = CreateCodingParameters.ForQuotation(Context.Quotation, (ProjectSession)Session);
			CreateCodingAction createCodingAction = CreateCodingAction.CodingAction((ProjectSession)Session, createCodingParameters, codeNames, false);
			if (createCodingAction.IsValid(wu))
			{
				createCodingAction.Execute(wu);
				// Completed is returned only when the coding action passes IsValid. Every other
				// path returns Aborted.
				return WorkUnit.WorkOutcome.Completed;
			}
		}

		return WorkUnit.WorkOutcome.Aborted;
	}

	internal void LinkToWorker(string[] codenames, WorkUnit wu, IReadOnlyDictionary<string, string> categoryGroupByCode = null)
	{
		Contract.RequiresNotEmpty(codenames, nameof(codenames));

		if (!(Session as ProjectSession is { State: not SessionState.Disposed } session)) { return; }

		// The iterator could be null but the apply helper handles that internally
		ITextualContentIterator iterator = Context.Quotation == null ? GetContentIterator(Context, session) : null;

		// Convert flat names to (Code, GroupName) pairs using the categorization dictionary
		IReadOnlyList<(string Code, string GroupName)> categories = codenames
			.Distinct()
			.Select(code => (Code: code, GroupName: categoryGroupByCode != null && categoryGroupByCode.TryGetValue(code, out string group) ? group : null))
			.ToList();

		// Unlike LinkTo, ActingPrincipal is passed for every name here.
		AiAnalysisCodingApplyHelper.Apply(session, wu, Context, iterator, categories, ActingPrincipal);
	}

	internal void LinkToSuggestedWorker(string[] codenames, WorkUnit wu, bool categorize = false)
	{
		if (Session as ProjectSession is not { State: not SessionState.Disposed } session) { return; }
		var suggestedCodenames = this.CodingItems.Where(each => each.IsSuggested).Select(each => each.Title);
		// Keeps only names matching a suggested item's title. With no match, nothing is linked.
		var relevantNames = codenames.Intersect(suggestedCodenames).ToArray();
		if (!relevantNames.Any()) { return; }

		IReadOnlyDictionary<string, string> categoryGroupByCode = null;
		if (categorize)
		{
			// Build code->category mapping from suggested codes
			categoryGroupByCode = this.CodingItems
				.Where(each => each.IsSuggested && relevantNames.Contains(each.Title))
				.GroupBy(each => each.Title)
				.ToDictionary(group => group.Key, group => group.First().SuggestedCode.Category);
		}

		LinkToWorker(relevantNames, wu, categoryGroupByCode);
	}

	internal void Unlink(Tag code)
	{
		// LinkingInProgress makes Unlink skip the request while an earlier removal is still being
		// run.
		if (code == null || this.LinkingInProgress) { return; }

		if (!(Session as ProjectSession is { State: not SessionState.Disposed } session)) { return; }

		var links = GetCodingLinks(code);
		if (links.Any())
		{
			// The flag is set just before ExecuteWork and cleared after the call returns.
			this.LinkingInProgress = true;
			this.UiService.ExecuteWork(false, RENVETIX.ElsaTia.I18N.UiStrings.Global__Remove_Coding.UiString(), (wu) =>
			{
				var action = new DeleteLinksAction(session, links);
				if (action.IsValid(wu)) { action.Execute(wu); }
				return WorkUnit.WorkOutcome.Completed;
			});
			this.LinkingInProgress = false;
		}
	}

	internal void UnlinkSuggestedWorker(string codename, WorkUnit unitOfWork)
	{
		Contract.RequiresNotEmptyOrWhiteSpace(codename, nameof(codename));
		Contract.RequiresNotNull(unitOfWork, nameof(unitOfWork));

		// Collects the links from the matching suggested tag to the current quotation, limited to
		// CodingRelation.
		var links = this.CodingItems
			.Where(each => each.IsSuggested && each.Tag?.Name == codename)
			.SelectMany(each => each.Tag.OutgoingLinks.Where(lnk => lnk.Target != null && lnk.Target == Context.Quotation && lnk.RelationType == CodingRelation));
		if (links.Any())
		{
			var unlinkAction = new DeleteLinksAction(Session as ProjectSession, links);
			if (unlinkAction.IsValid(unitOfWork)) { unlinkAction.Execute(unitOfWork); }
		}
	}

	/// <summary>
	/// Returns null when Context, its quotation or the incoming links are null.
	/// </summary>
	private IEnumerable<Link> GetCodingLinks(Tag code)
		=> Context?.Quotation?.IncomingLinks?.Where(lnk => lnk.RelationType == CodingRelation && lnk.Source == code);

	#endregion Coding Operations

	#region Helper Methods
	/// <summary>
	/// Limits iteration to the context's location within the source medium and takes the Result of
	/// the service call.
	/// </summary>
	private static ITextualContentIterator GetContentIterator(LocationContext context, ProjectSession session)
	{
		var parameters = new TextualContentIteratorService.Parameters
		{
			LimitingLocation = context.Location,
			Medium = context.Source.Medium
		};

		return TextualContentIteratorService.Execute(session, parameters).Result;
	}

	public void EditComment(Tag tag)
	{
		var session = this.Session as ProjectUiSession;
		// The comment editor is opened read-only through the initParameters callback.
		CommentaryControl.EditComment(tag, session, this.UiService, initParameters: (ref RENVETIX.ElsaTia.UI.Services.TextEditing.EditTextService.Parameters parameters) => parameters.OpenReadOnly = true);
	}
	#endregion Helper Methods

	#region Properties

	private ObservableCollection<CodingItem> _CodingItems;
	public ObservableCollection<CodingItem> CodingItems
	{
		get => _CodingItems;
		// Each setter here raises PropertyChanged only when the value actually changes.
		// CodingItems is set to null only by Dispose.
		private set
		{
			bool changed = (_CodingItems != value);
			_CodingItems = value;
			if (changed) OnPropertyChanged(nameof(CodingItems));
		}
	}

	private Quotation _Quotation;
	public Quotation Quotation
	{
		get => _Quotation;
		set
		{
			bool changed = (_Quotation != value);
			_Quotation = value;
			if (changed) OnPropertyChanged(nameof(Quotation));
		}
	}

	private string _Title;
	public string Title
	{
		get { return _Title; }
		set
		{
			bool changed = _Title != value;
			_Title = value;
			if (changed) OnPropertyChanged(nameof(Title));
		}
	}

	internal RelationType CodingRelation { get; }

	private LocationContext _Context;
	public LocationContext Context
	{
		get => _Context;
		set
		{
			bool changed = (_Context != value);
			_Context = value;
			if (changed) OnPropertyChanged(nameof(Context));
		}
	}

	private bool _IsSuggested;
	public bool IsSuggested
	{
		get { return _IsSuggested; }
		set
		{
			bool changed = !(_IsSuggested == value);
			_IsSuggested = value;
			if (changed) OnPropertyChanged(nameof(IsSuggested));
		}
	}

	internal bool IsReadonly { get; }

	private double _LocationHeight;
	public double LocationHeight
	{
		get { return _LocationHeight; }
		set
		{
			bool changed = !(_LocationHeight == value);
			_LocationHeight = value;
			if (changed) OnPropertyChanged(nameof(LocationHeight));
		}
	}

	private double _LocationOffset;
	public double LocationOffset
	{
		get { return _LocationOffset; }
		set
		{
			bool changed = !(_LocationOffset == value);
			_LocationOffset = value;
			if (changed) OnPropertyChanged(nameof(LocationOffset));
		}
	}
	#endregion Peroperties
	#region Internal Members
	/// <summary>
	/// Calls Update on every item so they refresh for the new color theme.
	/// </summary>
	internal void ColorThemeChanged()
	{
		foreach (var item in this.CodingItems)
		{
			item.Update();
		}
	}
	private bool LinkingInProgress;
	#endregion Internal Members
	#region IDisposable Support
	private bool DisposedValue;

	/// <summary>
	/// Runs once, guarded by DisposedValue. It disposes the items and nulls CodingItems, and later
	/// UpdateCodingItems calls see DisposedValue and return.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (!DisposedValue)
		{
			if (disposing)
			{
				if (this.CodingItems != null)
				{
					foreach (var item in this.CodingItems)
					{
						item.Dispose();
					}
					CodingItems.Clear();
					CodingItems = null;
				}
			}
			DisposedValue = true;
		}
	}

	public void Dispose()
	{
		Dispose(true);
	}
	#endregion IDisposable Support
}

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

/// <summary>
/// Manages the coding state and operations for quotation selections in a QuotationReader.
/// </summary>
internal sealed class QuotationCodingContext : INotifyPropertyChanged, IDisposable
{
    #region Fields and events

    /// <summary>
    /// Raised when a new quotation is created by the user e.g. due to a coding operation.
    /// </summary>
    public event QuotationCreatedEventHandler QuotationCreated;

    public event EventHandler<QuotationCodingContextChangedEventArgs> ContextChanged;

    public event EventHandler ContextEmptied;

    private readonly Project _project;
    private readonly ISession _session;
    private readonly IUiService _uiService;
    private readonly RelationType _codingRelation;
    private bool _isDisposed;

    #endregion

    #region Properties

    /// <summary>
    /// The list of <see cref="LocationContext"/>s that serves as a basis for coding operations.
    /// </summary>
    public HashSet<LocationContext> ContextList { get; private set; }

    public LocationContext SingleContext 
    { 
        get => _singleContext;
        private set
        {
            // Assigning the same instance again raises no change notification.
            if (_singleContext == value)
            {
                return;
            }
            _singleContext = value;
            OnPropertyChanged(nameof(SingleContext));
        }
    }
    private LocationContext _singleContext;

    public bool IsWorking
    {
        get => _isWorking;
        private set
        {
            if (_isWorking == value)
            {
                return;
            }
            _isWorking = value;
            OnPropertyChanged(nameof(IsWorking));
        }
    }
    private bool _isWorking;

    private Dispatcher Dispatcher => _uiService?.Dispatcher;

    #endregion

    #region State

    /// <summary>
    /// Initializes a new instance of <see cref="QuotationCodingContext"/>.
    /// </summary>
    /// <param name="project">The owning project.</param>
    /// <param name="session">The administrating session.</param>
    /// <param name="uiService">The UI service.</param>
    public QuotationCodingContext(Project project, ISession session, IUiService uiService)
    {
        Contract.RequiresNotNull(project, nameof(project));

        _project = project;
        _session = session;
        _uiService = uiService;
        _codingRelation = project.CodeQuotationRelationType;

        ((INotifyCollectionChanged)_project.Documents).CollectionChanged += Documents_CollectionChanged;
        ((IQueryContext<Quotation>)_project).AllQueryElements.CollectionChanged += AllQuotations_CollectionChanged;
    }

    /// <summary>
    /// Loads a list of <see cref="LocationContext"/>s, which serves as the basis for coding operations.
    /// </summary>
    /// <param name="contextList">The context list.</param>
    public void Load(IEnumerable<LocationContext> contextList)
    {
        // Null entries are dropped and duplicates collapse, because the set relies on
        // LocationContext equality. Loading replaces the previous selection entirely rather than
        // merging with it.
        ContextList = new HashSet<LocationContext>(contextList.ExceptNulls());
        UpdateContext();
    }

    #endregion

    /// <summary>
    /// Applies the given action to create a coding with the given code name e.g. when the user has entered a code name in the Create Code view.
    /// </summary>
    /// <param name="action">The apply codes action.</param>
    /// <returns>The created code tag. Null in case of failure.</returns>
    public Tag Apply(ApplyCodesAction action)
    {
        // A context without a UI dispatcher, or one that has been disposed, performs no coding.
        if (Dispatcher == null || _isDisposed)
        {
            return null;
        }

        QuotationCodingResult codingResult = null;

        ExecuteWork(() =>
        {
            _uiService.ExecuteWork(false, UiStrings.Global__Coding.UiString(), UiStrings.Global__Coding.UiString(), UiStrings.Global__Coding.UiString(), wu =>
            {
                var outcome = AsyncWorkUnit.WorkOutcome.Cancel;

                if (action.IsValid(wu))
                {
                    codingResult = action.Execute(wu);
                    outcome = AsyncWorkUnit.WorkOutcome.Continue;
                }

                return outcome;
            });
        });

        if (codingResult == null)
        {
            return null;
        }

        var codedQuotations = codingResult.Codings
                .Where(each => each.IsNewQuotation)
                .Select(each => each.Quotation)
                .ToArray();

        // QuotationCreated is raised only for quotations that the coding itself created, and only
        // when there is at least one of them.
        if (codedQuotations.Length != 0)
        {
            QuotationCreated?.Invoke(this, new QuotationCreatedEventArgs(codedQuotations));
        }

        // FirstOrDefault yields null when the result holds no codings, so this line depends on
        // Codings being non-empty whenever the action succeeded.
        return codingResult.Codings.FirstOrDefault().Entity as Tag;
    }

    /// <summary>
    /// Applies a new or existing code, as the specified principal, with the given code name.
    /// </summary>
    /// <param name="codeName">The name of the code to apply.</param>
    /// <param name="useHierarchicalCodeName">Determines whether names should be treated as hierarchical.</param>
    /// <param name="toolMode">The coding tool mode to apply the code with.</param>
    /// <param name="principal">The principal.</param>
    /// <param name="createCodeAsPrincipal">
    /// If true, any new code is created as the specified principal.
    /// If false, any new code is created as the human user.
    /// </param>
    /// <returns>The created or existing code tag. Null in case of failure.</returns>
    /// <remarks>
    /// - If a code with the given name already exists, the existing code will be used
    /// - To use an existing code, that potentially has a name with a different case: use <see cref="ApplyCodeAsPrincipal"/>
    /// </remarks>
    public Tag ApplyNewCodeNameAsPrincipal(string codeName, bool useHierarchicalCodeName, QuotationCodingToolMode toolMode, SystemPrincipalKind principal, bool createCodeAsPrincipal = false)
    {
        if (Dispatcher == null || _isDisposed)
        {
            return null;
        }

        // Coding needs an open ProjectSession; any other session type, or a closed one, makes the
        // call return null without doing any work.
        if (_session is not ProjectSession { State: not SessionState.Closed } projectSession)
        {
            return null;
        }

        Tag code = null;
        QuotationCodingResult codingResult = null;

        ExecuteWork(() =>
        {
            _uiService.ExecuteWork(false, UiStrings.Global__Coding.UiString(), UiStrings.Global__Coding.UiString(), UiStrings.Global__Coding.UiString(), wu =>
            {
                // Only the code's creation honours createCodeAsPrincipal. The coding links are
                // always made as the principal, whichever way the code was obtained.
                code = createCodeAsPrincipal
                    ? GetOrCreateCodeAsPrincipal(projectSession, wu, codeName, useHierarchicalCodeName, principal)
                    : GetOrCreateCodeAsHuman(projectSession, wu, codeName, useHierarchicalCodeName);

                if (code == null)
                {
                    return AsyncWorkUnit.WorkOutcome.Cancel;
                }

                // The set is copied into a list before the work runs, so the action works on a
                // snapshot of the selection and cannot be affected by later changes to it.
                codingResult = CodeExistingCodeAsPrincipal(projectSession, wu, [..ContextList], code, toolMode, principal);

                if (codingResult == null)
                {
                    return AsyncWorkUnit.WorkOutcome.Cancel;
                }

                return AsyncWorkUnit.WorkOutcome.Continue;
            });
        });

        // A null result covers a skipped re-entrant call, a failed lookup of the code and an
        // invalid action alike.
        if (codingResult == null)
        {
            return null;
        }

        var codedQuotations = codingResult.Codings
                .Where(each => each.IsNewQuotation)
                .Select(each => each.Quotation)
                .ToArray();

        if (codedQuotations.Length != 0)
        {
            QuotationCreated?.Invoke(this, new QuotationCreatedEventArgs(codedQuotations));
        }

        return code;
    }

    /// <summary>
    /// Applies an existing code, as the specified principal.
    /// </summary>
    /// <param name="code">The code to apply.</param>
    /// <param name="toolMode">The coding tool mode to apply the code with.</param>
    /// <param name="principal">The principal.</param>
    /// <returns>The applied code tag. Null in case of failure.</returns>
    public Tag ApplyCodeAsPrincipal(Tag code, QuotationCodingToolMode toolMode, SystemPrincipalKind principal)
    {
        if (Dispatcher == null || _isDisposed || code == null)
        {
            return null;
        }

        if (_session is not ProjectSession { State: not SessionState.Closed } projectSession)
        {
            return null;
        }

        QuotationCodingResult codingResult = null;

        ExecuteWork(() =>
        {
            _uiService.ExecuteWork(false, UiStrings.Global__Coding.UiString(), UiStrings.Global__Coding.UiString(), UiStrings.Global__Coding.UiString(), wu =>
            {
                codingResult = CodeExistingCodeAsPrincipal(projectSession, wu, [.. ContextList], code, toolMode, principal);

                if (codingResult == null)
                {
                    return AsyncWorkUnit.WorkOutcome.Cancel;
                }

                return AsyncWorkUnit.WorkOutcome.Continue;
            });
        });

        if (codingResult == null)
        {
            return null;
        }

        var codedQuotations = codingResult.Codings
                .Where(each => each.IsNewQuotation)
                .Select(each => each.Quotation)
                .ToArray();

        if (codedQuotations.Length != 0)
        {
            QuotationCreated?.Invoke(this, new QuotationCreatedEventArgs(codedQuotations));
        }

        return codingResult.Codings.FirstOrDefault().Entity as Tag;
    }

    /// <summary>
    /// Gets or creates a code as the human user.
    /// If a code with the given name already exists, the existing code will be retrieved.
    /// </summary>
    /// <param name="session">The project session.</param>
    /// <param name="workUnit">The work unit.</param>
    /// <param name="codeName">The name of the code to get or create.</param>
    /// <param name="useHierarchicalCodeName">Determines whether names should be treated as hierarchical.</param>
    /// <returns>The code tag. Null in case of failure.</returns>
    internal static Tag GetOrCreateCodeAsHuman(ProjectSession session, WorkUnit workUnit, string codeName, bool useHierarchicalCodeName)
    {
        var action = new GetOrCreateCodesAction(session, [codeName], useHierarchicalCodeName);

        if (!action.IsValid(workUnit))
        {
            return null;
        }

        var retrievedCodes = action.Execute(workUnit);

        return retrievedCodes.FirstOrDefault();
    }

    /// <summary>
    /// Gets or creates a code as the specified principal.
    /// If a code with the given name already exists, the existing code will be retrieved.
    /// </summary>
    /// <param name="session">The project session.</param>
    /// <param name="workUnit">The work unit.</param>
    /// <param name="codeName">The name of the code to get or create.</param>
    /// <param name="useHierarchicalCodeName">Determines whether names should be treated as hierarchical.</param>
    /// <param name="principal">The principal.</param>
    /// <returns>The code tag. Null in case of failure.</returns>
    internal static Tag GetOrCreateCodeAsPrincipal(ProjectSession session, WorkUnit workUnit, string codeName, bool useHierarchicalCodeName, SystemPrincipalKind principal)
    {
        // The acting-as scope is disposed on every return path, including the invalid case, so the
        // session goes back to its own identity afterwards.
        using (session.ActingAs(principal))
        {
            var action = new GetOrCreateCodesAction(session, [codeName], useHierarchicalCodeName);

            if (!action.IsValid(workUnit))
            {
                return null;
            }

            var retrievedCodes = action.Execute(workUnit);

            return retrievedCodes.FirstOrDefault();
        }
    }

    /// <summary>
    /// Applies an existing code, as the specified principal.
    /// </summary>
    /// <param name="session">The project session.</param>
    /// <param name="workUnit">The work unit.</param>
    /// <param name="contexts">The contexts to code.</param>
    /// <param name="code">The code to apply.</param>
    /// <param name="toolMode">The coding tool mode to apply the code with.</param>
    /// <param name="principal">The principal.</param>
    /// <returns>The coding result. Null in case of failure.</returns>
    internal static QuotationCodingResult CodeExistingCodeAsPrincipal(ProjectSession session, WorkUnit workUnit, IReadOnlyList<LocationContext> contexts, Tag code, QuotationCodingToolMode toolMode, SystemPrincipalKind principal)
    {
        using (session.ActingAs(principal))
        {
            var action = new ApplyCodesAction(session, contexts.ToList(), [code], toolMode);

            if (!action.IsValid(workUnit))
            {
                return null;
            }

            return action.Execute(workUnit);
        }
    }

    #region Unlink

    /// <summary>
    /// Removes the given tag if and only if it is contained in the list of code tags that is linked to a quotation of this reader.
    /// </summary>
    /// <param name="tag">The tag to remove.</param>
    /// <returns>True if the tag was removed e.g. it is contained in this reader. False, otherwise.</returns>
    public bool Unlink(Tag tag)
    {
        if (Dispatcher == null || _isDisposed || tag == null)
        {
            return false;
        }

        if (_session is not ProjectSession { State: not SessionState.Closed } projectSession)
        {
            return false;
        }

        // Links are collected before the work starts. The return value of true means matching
        // links were found and a removal was attempted, even if the action later turns out invalid
        // or the call is skipped as re-entrant.
        var links = GetCodingLinks(tag);

        if (!links.Any())
        {
            return false;
        }

        ExecuteWork(() =>
        {
            _uiService.ExecuteWork(false, UiStrings.Global__Remove_Coding.UiString(), UiStrings.Global__Remove_Coding.UiString(), wu =>
            {
                var action = new DeleteLinksAction(projectSession, links);

                if (action.IsValid(wu))
                {
                    action.Execute(wu);
                }

                return AsyncWorkUnit.WorkOutcome.Continue;
            });
        });

        return true;
    }

    /// <summary>
    /// Determines whether the state of the given tag is coded.
    /// </summary>
    /// <param name="tag">The tag.</param>
    /// <returns>True if the given tag is coded. False, otherwise.</returns>
    public bool IsLinked(Tag tag)
    {
        if (tag == null)
        {
            return false;
        }

        // Only quotation targets count as linked. Unresolved locations are skipped because their
        // Quotation cannot be matched.
        var linkedQuotations = new HashSet<Entity>(tag.OutgoingLinks.Where(lnk => lnk.Target is Quotation).Select(lnk => lnk.Target));

        // Throws if Load has not yet been called, because ContextList is null before then.
        return ContextList.Any(context => !context.IsUnresolved && linkedQuotations.Contains(context.Quotation));
    }

    #endregion

    #region Dispose

    /// <summary>
    /// Unsubscribes from the project's collections so the long-lived project no longer keeps this
    /// context alive or invokes it. A second call does nothing.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        ((INotifyCollectionChanged)_project.Documents).CollectionChanged -= Documents_CollectionChanged;
        ((IQueryContext<Quotation>)_project).AllQueryElements.CollectionChanged -= AllQuotations_CollectionChanged;

        _isDisposed = true;
    }

    #endregion

    #region UpdateContext

    /// <summary>
    /// Drops every location whose source is no longer among the project's documents or memos, then
    /// re-resolves the quotation of each survivor so it reflects the current project state. For
    /// example, with three locations where one lies in a deleted document, two remain and
    /// SingleContext becomes null. ContextEmptied fires on every call that leaves the list empty,
    /// not only on the transition to empty. Requires Load to have run first, since ContextList is
    /// null until then.
    /// </summary>
    internal void UpdateContext()
    {
        // Memos count as valid sources alongside documents, so a location inside a memo survives
        // the check.
        var sources = new HashSet<Source>(_project.Documents);
        sources.UnionWith(_project.Memos);

        var contextsToRemove = new HashSet<LocationContext>();

        foreach (var context in ContextList)
        {
            if (!sources.Contains(context.Source))
            {
                contextsToRemove.Add(context);
            }
            else
            {
                context.ResolveQuotation(true);
            }
        }

        // Removal happens after the loop because a HashSet cannot be modified while it is being
        // enumerated.
        ContextList.ExceptWith(contextsToRemove);

        if (ContextList.Count == 0)
        {
            ContextEmptied?.Invoke(this, System.EventArgs.Empty);
        }

        // SingleContext is set only when exactly one location is selected; zero or several
        // locations give null.
        SingleContext = ContextList.Count == 1 ? ContextList.First() : null;
    }

    #endregion

    #region Event handlers

    private void Documents_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        OnProjectContentChanged(true);
    }

    private void AllQuotations_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        OnProjectContentChanged(false);
    }

    private void OnProjectContentChanged(bool documentsChanged)
    {
        if (Dispatcher == null || _isDisposed)
        {
            return;
        }

        // Collection change notifications may arrive on a background thread. Updating inline only
        // when already on the UI thread keeps ContextList and SingleContext, which are bound to
        // the view, from being touched off the dispatcher.
        if (Dispatcher.CheckAccess())
        {
            UpdateAfterProjectContentChanged(documentsChanged);
        }
        else
        {
            // Background priority defers the refresh until pending input and rendering are done,
            // so a burst of document or quotation changes does not block the UI. By the time this
            // runs the context may already be disposed, and UpdateContext does not check that
            // flag.
            Dispatcher.InvokeAsync(() => UpdateAfterProjectContentChanged(documentsChanged), DispatcherPriority.Background);
        }
    }

    private void UpdateAfterProjectContentChanged(bool documentsChanged)
    {
        UpdateContext();
        ContextChanged?.Invoke(this, new QuotationCodingContextChangedEventArgs(documentsChanged));
    }

    #endregion

    private IEnumerable<Link> GetCodingLinks(Tag tag)
    {
        var links = new HashSet<Link>();

        foreach (var context in ContextList)
        {
            var quotation = context.Quotation;
            if (quotation != null)
            {
                // Only links of the project's code-to-quotation relation type that come from this
                // tag are kept. The HashSet removes duplicates when two locations resolve to the
                // same quotation.
                links.UnionWith(quotation.IncomingLinks.Where(lnk => lnk.RelationType == _codingRelation && lnk.Source == tag));
            }
        }

        return links;
    }

    #region States and interface implementation

    /// <summary>
    /// Re-entrancy guard: while one coding or unlink operation runs, a second call is silently
    /// dropped rather than queued. Callers that depend on the work having happened must check the
    /// captured result, which stays null when the call was skipped. IsWorking is reset in finally
    /// so an exception inside the work cannot leave the context locked.
    /// </summary>
    private void ExecuteWork(Action action)
    {
        if (IsWorking)
        {
            return;
        }

        IsWorking = true;
        try
        {
            action();
        }
        finally
        {
            IsWorking = false;
        }
    }

    private void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public event PropertyChangedEventHandler PropertyChanged;

    #endregion
}

/// <summary>
/// Event data for the <see cref="QuotationCodingContext.ContextChanged"/> event.
/// </summary>
internal sealed class QuotationCodingContextChangedEventArgs : EventArgs
{
    /// <summary>
    /// True when the refresh was triggered by a change in the project's documents; false when it
    /// came from the project's quotations.
    /// </summary>
    public bool DocumentsChanged { get; }

    /// <summary>
    /// Creates a new instance of <see cref="QuotationCodingContextChangedEventArgs"/>.
    /// </summary>
    /// <param name="documentsChanged">Determines whether the documents of the project changed.</param>
    public QuotationCodingContextChangedEventArgs(bool documentsChanged)
    {
        DocumentsChanged = documentsChanged;
    }
}

/*
 * Links every source item to every target item in a required transaction, with one link rule
 * chosen for each pair. InternalCheckRules walks all source-target pairs and asks GetAndCheckRule
 * for a single usable rule. Each pair's errors go into a throwaway BypassValidationErrorsClient
 * and reach the action's own errors only when FailIfAnySourceFails is set or no pair found a
 * usable rule. The same pass derives UndoTitle. InternalExecute repeats the pair walk with the
 * work unit in the rule parameters and calls LinkItems for every pair whose rule passed. Setters
 * for the inputs clear earlier validation results, so later checks use the current values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.DragDrop;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links;

public class LinkAction :
    ProjectBusinessAction<IEnumerable<Linking>, NoExecuteParameters>,
    LinkRule.IValidationClient,
    ILinkAction,
    ITitledAction
{
    /// <summary>
    /// Stays null when a constructor without a relation type is used, and rules then receive null.
    /// </summary>
    private RelationType _RelationType;
    private IEnumerable<LinkableItem> _SourceItems = Array.Empty<LinkableItem>();
    private IEnumerable<LinkableItem> _TargetItems = Array.Empty<LinkableItem>();
    /// <summary>
    /// Limits the number of pairs, which is source count times target count. For example, 3 sources
    /// and 4 targets make 12 pairs.
    /// </summary>
    private int _ItemsCountThreshold = Int32.MaxValue;
    /// <summary>
    /// When true, an error from any single pair fails the whole action. When false, pair errors are
    /// reported only if no pair had a usable rule.
    /// </summary>
    private bool _FailIfAnySourceFails;

    /// <summary>
    /// Forwards warnings reported by a rule into this action's own warning set.
    /// </summary>
    void LinkRule.IValidationClient.AddValidationWarning(ValidationWarning validationWarning)
    {
        ValidationWarnings.Add(validationWarning);
    }

    void LinkRule.IValidationClient.AddValidationError(ValidationError validationError)
    {
        ValidationErrors.Add(validationError);
    }

    public IEnumerable<LinkableItem> SourceItems
    {
        get => _SourceItems;
        set
        {
            Contract.RequiresNotNull(value);
            Contract.CollectionMayNotContainNulls(value);
            // ToArray takes a snapshot, so a deferred query, such as the Select in the entity
            // constructors, is evaluated once and later changes to the caller's collection have no
            // effect.
            _SourceItems = value.ToArray();
            ClearValidationResults();
        }
    }

    public IEnumerable<LinkableItem> TargetItems
    {
        get => _TargetItems;
        set
        {
            Contract.RequiresNotNull(value);
            Contract.CollectionMayNotContainNulls(value);
            _TargetItems = value.ToArray();
            ClearValidationResults();
        }
    }

    public RelationType RelationType
    {
        get => _RelationType;
        set
        {
            Contract.RequiresNotNull(value);
            // Results are cleared only when a different instance is assigned. Assigning the same
            // object keeps the existing validation.
            var changed = !ReferenceEquals(_RelationType, value);
            _RelationType = value;
            if (changed)
                ClearValidationResults();
        }
    }

    public UiString UndoTitle { get; private set; }

    public bool FailIfAnySourceFails
    {
        get => _FailIfAnySourceFails;
        set
        {
            var changed = _FailIfAnySourceFails != value;
            _FailIfAnySourceFails = value;
            if (changed) ClearValidationResults();
        }
    }

    public int ItemsCountThreshold
    {
        get => _ItemsCountThreshold;
        set
        {
            // Values below 1 are rejected, so at least one pair is always allowed.
            if (value < 1)
                throw new ArgumentOutOfRangeException();

            var changed = _ItemsCountThreshold != value;
            _ItemsCountThreshold = value;
            if (changed)
                ClearValidationResults();
        }
    }

    BusinessAction ILinkAction.Self => this;

    /// <summary>
    /// Wraps the single target in a one-element array and hands it to the sequence overload.
    /// </summary>
    public LinkAction(ProjectSession projectSession, RelationType type,
        IEnumerable<Entity> sourceEntities, Entity targetEntity)
        : this(projectSession, type, sourceEntities, new[] {targetEntity})
    {
    }

    public LinkAction(ProjectSession projectSession,
        IEnumerable<Entity> sourceEntities, Entity targetEntity)
        : this(projectSession, sourceEntities, new[] {targetEntity})
    {
    }

    /// <summary>
    /// The overload without a type runs first, so RelationType is set after SourceItems and
    /// TargetItems.
    /// </summary>
    public LinkAction(ProjectSession projectSession, RelationType type,
        IEnumerable<Entity> sourceEntities, IEnumerable<Entity> targetEntities) :
        this(projectSession, sourceEntities, targetEntities)
    {
        Contract.RequiresNotNull(type);
        RelationType = type;
    }

    public LinkAction(ProjectSession projectSession,
        IEnumerable<Entity> sourceEntities, IEnumerable<Entity> targetEntities) :
        base(projectSession)
    {
        SourceItems = sourceEntities.Select(LinkableItem.FromEntity);
        TargetItems = targetEntities.Select(LinkableItem.FromEntity);
    }

    public LinkAction(ProjectSession projectSession, RelationType type,
        IEnumerable<LinkableItem> sourceEntities, IEnumerable<LinkableItem> targetEntities) :
        this(projectSession, sourceEntities, targetEntities)
    {
        Contract.RequiresNotNull(type);
        RelationType = type;
    }

    public LinkAction(ProjectSession projectSession,
        IEnumerable<LinkableItem> sourceEntities, IEnumerable<LinkableItem> targetEntities) :
        base(projectSession)
    {
        SourceItems = sourceEntities;
        TargetItems = targetEntities;
    }

    /// <summary>
    /// Execution of this action requires a transaction.
    /// </summary>
    protected override TransactionRequirementEnum TransactionRequirement =>
        TransactionRequirementEnum.Requires;

    protected override void InternalCheckRules()
    {
        base.InternalCheckRules();
        var sourceCount = SourceItems.Count();
        var targetCount = TargetItems.Count();
        // An empty side adds NothingToLinkError and skips all rule checks.
        if (sourceCount == 0 || targetCount == 0)
        {
            ValidationErrors.Add(new NothingToLinkError());
            return;
        }

        // Counts pairs, not items. For example, 50 sources and 3 targets make 150 pairs, which
        // exceeds a threshold of 100 even though each side alone is under it.
        if (sourceCount * targetCount > ItemsCountThreshold)
        {
            ValidationErrors.Add(new TooManySourceItemsValidationError(this));
            return;
        }

        var anyLinkPossible = false;
        var anyRuleApplied = false;

        // The shared-quotation-excerpts project flag reaches every rule through the parameters.
        var sharedQuotationExcerptMode = CurrentProject.ProjectFlags.HasFlag(Project.ProjectFlagsEnum.SharedQuotationExcerpts);
        var sessionErrors = new List<ValidationError>();
        var linkParameters = new LinkRule.Parameters(Session, Owner, sharedQuotationExcerptMode);
        // Holds the distinct UndoTitle values of the rules that passed. Its size below decides how
        // this action's UndoTitle is built.
        var itemEntityKindsNotAppliedLinking = new HashSet<UiString>();
        foreach (var sourceItem in SourceItems)
        foreach (var targetItem in TargetItems)
        {
            // A new collector for each pair keeps one pair's errors from making later pairs look
            // failed, because GetAndCheckRule's result is judged by the collector's error set.
            var bypass = new BypassValidationErrorsClient();
            var rule = GetAndCheckRule(sourceItem, targetItem, bypass, linkParameters);
            if (rule != null && !bypass.ValidationErrors.Any())
            {
                itemEntityKindsNotAppliedLinking.Add(rule.UndoTitle);
                // Becomes true once any passing pair is not yet linked. After that,
                // short-circuiting skips further AreItemsAlreadyLinked calls.
                anyLinkPossible = anyLinkPossible || !rule.AreItemsAlreadyLinked(sourceItem, targetItem,
                    CurrentProject, RelationType, linkParameters);
                anyRuleApplied = true;
            }

            // Warnings go straight to the action, but errors wait in sessionErrors until the
            // decision below.
            sessionErrors.AddRange(bypass.ValidationErrors);
            ValidationWarnings.AddRange(bypass.ValidationWarnings);
            // Link rule errors don't need to be added to ValidationErrors (see next) here.
        }

        // Example: with FailIfAnySourceFails false and three pairs, one of which has no valid
        // rule, validation passes because another pair applied a rule. The failing pair is then
        // skipped at execution.
        if (FailIfAnySourceFails || !anyRuleApplied)
        {
            ValidationErrors.AddRange(sessionErrors);
        }

        // No passing rule gives a null UndoTitle. One distinct rule title is used as it is.
        // Several titles give formatted text with the source count and the first target's display
        // name.
        if (itemEntityKindsNotAppliedLinking.Count == 0)
        {
            UndoTitle = UiString.Null;
        }
        else if (itemEntityKindsNotAppliedLinking.Count == 1)
        {
            UndoTitle = itemEntityKindsNotAppliedLinking.First();
        }
        else
        {
            UndoTitle = string.Format(UiStrings.LinkAction__Link_〳0〵_items_to_〳1〵, SourceItems.Count(),
                    TargetItems.FirstOrDefault()?.DisplayName)
                .UiString();
        }

        // Also raised when no pair had a usable rule, since anyLinkPossible then stays false.
        if (!anyLinkPossible)
        {
            ValidationWarnings.Add(new AllEntitiesAlreadyLinkedWarning());
        }
    }

    /// <summary>
    /// Picks the one rule for a pair and reports problems to bypassClient. A non-null result can
    /// still carry errors in that client, so both callers also check its error set.
    /// </summary>
    private LinkRule GetAndCheckRule(LinkableItem source, LinkableItem target, LinkRule.IValidationClient bypassClient,
        LinkRule.Parameters linkParameters)
    {
        var rules = LinkRule.GetLinkRules(source, target);
        // With several candidate rules, each one is trial-checked in its own collector, and only
        // those without errors survive.
        if (rules.Count > 1)
        {
            // Allow when exactly one rule passes
            ValidationError errorIfNone = null;
            var gotOne = false;
            var passing = new List<LinkRule>();
            foreach (var candidate in rules)
            {
                var bypass = new BypassValidationErrorsClient();
                candidate.CheckRules(bypass, source, target, CurrentProject, RelationType, linkParameters);
                if (bypass.ValidationErrors.Any())
                    errorIfNone = bypass.ValidationErrors.First();
                else
                {
                    gotOne = true;
                    passing.Add(candidate);
                }
            }

            if (!gotOne)
            {
                bypassClient.AddValidationError(errorIfNone);
                return null;
            }

            rules = passing.ToArray();

            // Apply preferences to use membership if possible and needed
            if (MembershipPreference != null)
            {
                rules = rules
                    .Where(lr => lr.IsMembershipRule == MembershipPreference)
                    .ToArray();
            }

            if (!rules.Any())
            {
                bypassClient.AddValidationError(new NothingToLinkError());
                return null;
            }

            // Example: two passing rules and no preference end as an
            // AmbiguousLinkRuleValidationError listing both.
            if (rules.Count > 1)
            {
                bypassClient.AddValidationError(
                    new AmbiguousLinkRuleValidationError(rules));
                return null;
            }
        }

        var rule = rules.First();
        // The chosen rule is checked again against the caller's client, so its warnings and errors
        // reach the caller.
        rule.CheckRules(bypassClient, source, target, CurrentProject, RelationType, linkParameters);
        return rule;
    }

    /// <summary>
    /// Gathers one rule check's errors and warnings apart from the action, so the caller decides
    /// whether to promote them. The HashSets drop entries that are equal under the types' equality.
    /// </summary>
    internal class BypassValidationErrorsClient : LinkRule.IValidationClient
    {
        public readonly HashSet<ValidationError> ValidationErrors = new HashSet<ValidationError>();
        public readonly HashSet<ValidationWarning> ValidationWarnings = new HashSet<ValidationWarning>();

        void LinkRule.IValidationClient.AddValidationWarning(ValidationWarning validationWarning)
        {
            ValidationWarnings.Add(validationWarning);
        }

        void LinkRule.IValidationClient.AddValidationError(ValidationError validationError)
        {
            ValidationErrors.Add(validationError);
        }
    }

    /// <summary>
    /// Runs validation with the execution work unit, then removes EntitiesAlreadyLinkedError
    /// entries from the error set before execution continues.
    /// </summary>
    protected override void AboutToExecute(BusinessActionExecuteParameters executeParameters)
    {
        base.AboutToExecute(executeParameters);
        GetValidationErrors(executeParameters.WorkUnit);
        ValidationErrors.RemoveWhere(err => err is EntitiesAlreadyLinkedError);
    }

    protected override IEnumerable<Linking> InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
        var linkings = new List<Linking>();
        var sharedQuotationExcerptMode = CurrentProject.ProjectFlags.HasFlag(Project.ProjectFlagsEnum.SharedQuotationExcerpts);
        // Unlike the check pass, these parameters carry the work unit. Their LastUsedCodes is read
        // after the loop.
        var linkParameters = new LinkRule.Parameters(Session, Owner, sharedQuotationExcerptMode,
            executeParameters.WorkUnit);
        // A fresh collector per pair, so one pair's error does not skip later pairs.
        foreach (var sourceItem in SourceItems)
        foreach (var targetItem in TargetItems)
        {
            var bypass = new BypassValidationErrorsClient();
            var rule = GetAndCheckRule(sourceItem, targetItem, bypass, linkParameters);
            // Pairs without a passing rule are skipped, and their collected errors are discarded
            // here.
            if (rule != null && !bypass.ValidationErrors.Any())
            {
                var linking = rule.LinkItems(sourceItem, targetItem,
                    CurrentProject, RelationType, Author, Owner, linkParameters);
                // A null linking is not added, so the result can hold fewer entries than there are
                // pairs.
                if (linking != null)
                    linkings.Add(linking);
            }
        }

        // When no codes were used, the session's previous tags are left unchanged.
        if (linkParameters.LastUsedCodes.Count > 0)
        {
            // Save last used codes for future attempts
            Session.LastAssignedCodes.LastUsedTags = linkParameters.LastUsedCodes.ToArray();
        }

        return linkings;
    }

    void ILinkAction.ProcessSources(Func<LinkableItem, LinkableItem> action)
    {
        // Items mapped to null are dropped, which keeps the setter's no-nulls contract.
        // Reassigning through the setter takes a new snapshot and clears validation.
        SourceItems = SourceItems
            .Select(action)
            .Where(item => item != null)
            .ToArray();
    }

    void ILinkAction.ProcessTargets(Func<LinkableItem, LinkableItem> action)
    {
        TargetItems = TargetItems
            .Select(action)
            .Where(item => item != null)
            .ToArray();
    }

    /// <summary>
    /// Null means no preference. It can only be set to true or false through
    /// SetMembershipPreference, never back to null.
    /// </summary>
    public bool? MembershipPreference { get; private set; }

    public void SetMembershipPreference(bool membershipPreference)
    {
        MembershipPreference = membershipPreference;
        ClearValidationResults();
    }

    /// <summary>
    /// Returns false when either entity is null. Otherwise it asks the single rule from GetLinkRule
    /// whether linking is basically supported, without checking a relation type or project state.
    /// </summary>
    public static bool IsLinkingSupported(Entity source, Entity target)
    {
        if (source == null || target == null)
            return false;
        var sourceLinkableItem = LinkableItem.FromEntity(source);
        var targetLinkableItem = LinkableItem.FromEntity(target);
        return LinkRule.GetLinkRule(sourceLinkableItem, targetLinkableItem).IsLinkingBasicallySupported;
    }
}

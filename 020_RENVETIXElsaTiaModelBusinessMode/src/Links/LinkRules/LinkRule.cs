/*
 * Keeps a static registry of link rules, keyed by the kind keys of the target item and then the
 * source item, and resolves which rule governs linking two items. The static constructor registers
 * each concrete rule, and a ReversingLinkRule wrapper for most of them, under every pair formed
 * from the rule's source and target kind key arrays. When no rule is registered for a pair, a
 * per-pair UnsupportedLinkRule is created on first request and cached, so GetLinkRule and
 * GetLinkRules never return null. A resolved rule then validates a proposed link through
 * CheckRules, reporting into an IValidationClient, and creates it through LinkItems;
 * LinkItemsIfLinkable chains CheckItems and LinkItems in one call.
 */
#region Using Directives

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    /// <summary>
    /// A rule describing how and whether two items can be linked.
    /// Not to be confused with a ValidationRule. A LinkRule isn't just for Validation.
    /// It describes the conditions that need to be met so items can be linked by a user, 
    /// and what happens when linking them.
    /// This base class also provides IoC access to specific link rule classes (GetLinkRuleOrNull), and 
    /// generates the appropriate persistence constraints needed to validate a project according to the link rules.
    /// 
    /// The specifics about linking a certain combination of kinds of linkable items are encapsulated into
    /// a certain class derived from this base class. 
    /// </summary>
    public abstract class LinkRule : BusinessRule
    {
        #region Link rule creation/registration and management

        /// <summary>
        /// Two-level lookup: the outer key is the target kind key, the inner key the source kind
        /// key, and the value holds every rule registered for that pair in registration order. It
        /// is filled only by RegisterRule; when several rules share one pair,
        /// PreferredLinkRuleOrNull picks one of them.
        /// </summary>
        private static readonly Dictionary<LinkKindKey, Dictionary<LinkKindKey, List<LinkRule>>> LinkRuleTable = 
            new Dictionary<LinkKindKey, Dictionary<LinkKindKey, List<LinkRule>>>();

        /// <summary>
        /// Fallback rules for pairs with no registered rule, nested target key first like
        /// LinkRuleTable. Entries are added lazily by GetUnsupportedRule during lookups, so this
        /// table keeps growing after the static constructor has run, and repeated requests for one
        /// pair return the same instance.
        /// </summary>
        private static readonly Dictionary<LinkKindKey, Dictionary<LinkKindKey, UnsupportedLinkRule>> UnsupportedTable = 
            new Dictionary<LinkKindKey, Dictionary<LinkKindKey, UnsupportedLinkRule>>();

        /// <summary>
        /// Source kind keys this rule is registered under; read once at registration and crossed
        /// with TargetKindKeys, so every combination of the two arrays becomes its own table entry.
        /// </summary>
        internal abstract LinkKindKey[] SourceKindKeys { get; }

        internal abstract LinkKindKey[] TargetKindKeys { get; }

        /// <summary>
        /// Runs once before LinkRule is first used, so every lookup sees the complete table. Each
        /// registration creates its own instance, and each ReversingLinkRule wraps a separate
        /// instance rather than the one registered just before it. Order matters: when a pair holds
        /// several rules and none matches the preference, PreferredLinkRuleOrNull returns the one
        /// registered first.
        /// </summary>
        static LinkRule()
        {
            // Registers all supported link rules. 
            // When adding a new rule or changing a rule, potential impacts on import/export from older
            // versions need to be evaluated carefully!

            #region Memo <===> Document, Group, Network

            RegisterRule(new MemoDocumentLinkRule());
            RegisterRule(new MemoGroupLinkRule());
            RegisterRule(new MemoNetworkLinkRule());

            RegisterRule(new ReversingLinkRule(new MemoDocumentLinkRule(), null, null));
            RegisterRule(new ReversingLinkRule(new MemoGroupLinkRule(), null, null));
            RegisterRule(new ReversingLinkRule(new MemoNetworkLinkRule(), null, null));

            #endregion

            #region Code <===> Code (Merge)

            // Not wrapped in a ReversingLinkRule, unlike most rules here; MemoMemoLinkRule and
            // QuotationQuotationLinkRule are registered the same way.
            RegisterRule(new CodeCodeLinkRule());

            #endregion

            #region Memo <===> Code, Memo <===> Memo

            RegisterRule(new MemoCodeLinkRule());
            RegisterRule(new MemoMemoLinkRule());
            RegisterRule(new ReversingLinkRule(new MemoCodeLinkRule(), null, null));

            #endregion

            #region Code ===> Quotation, Memo ===> Quotation, Memo <===> Quotation

            RegisterRule(new CodeIndependentQuotationLinkRule());
            RegisterRule(new CodeFolderQuotationLinkRule());
            RegisterRule(new CodeCategoryQuotationLinkRule());
            RegisterRule(new CodeCategoryValueQuotationLinkRule());
            RegisterRule(new CodeVariableQuotationLinkRule());
            RegisterRule(new CodeVariableValueQuotationLinkRule());
            RegisterRule(new QuotationQuotationLinkRule());
            RegisterRule(new MemoQuotationLinkRule());

            RegisterRule(new ReversingLinkRule(new CodeIndependentQuotationLinkRule(), null, null));
            RegisterRule(new ReversingLinkRule(new CodeFolderQuotationLinkRule(), null, null));
            RegisterRule(new ReversingLinkRule(new CodeCategoryQuotationLinkRule(), null, null));
            RegisterRule(new ReversingLinkRule(new CodeCategoryValueQuotationLinkRule(), null, null));
            RegisterRule(new ReversingLinkRule(new CodeVariableQuotationLinkRule(), null, null));
            RegisterRule(new ReversingLinkRule(new CodeVariableValueQuotationLinkRule(), null, null));
            RegisterRule(new ReversingLinkRule(new MemoQuotationLinkRule(), null, null));

            #endregion

            #region Add to Group

            RegisterRule(new DocumentGroupMembershipRule());
            RegisterRule(new MemoGroupMembershipRule());
            RegisterRule(new CodeGroupMembershipRule());
            RegisterRule(new NetworkViewGroupMembershipRule());

            RegisterRule(new ReversingLinkRule(new DocumentGroupMembershipRule(), null, null));
            RegisterRule(new ReversingLinkRule(new MemoGroupMembershipRule(), null, null));
            RegisterRule(new ReversingLinkRule(new CodeGroupMembershipRule(), null, null));
            RegisterRule(new ReversingLinkRule(new NetworkViewGroupMembershipRule(), null, null));

            #endregion
        }

        /// <summary>
        /// Registers one rule instance under the cross product of both arrays: source keys [S1, S2]
        /// with target keys [T1, T2, T3] add the rule to six lists. An empty array on either side
        /// registers nothing.
        /// </summary>
        private static void RegisterRule(LinkKindKey[] sourceKindKeys, LinkKindKey[] targetKindKeys, LinkRule rule)
        {
            foreach (var sourceKindKey in sourceKindKeys)
            {
                foreach (var targetKindKey in targetKindKeys)
                {
                    RegisterRule(sourceKindKey, targetKindKey, rule);
                }
            }
        }

        /// <summary>
        /// Appends the rule to the list for the pair, creating the inner dictionary and the list
        /// where missing. Nothing removes duplicates, so registering a rule twice for one pair
        /// lists it twice. A list is created only right before a rule is added to it, so stored
        /// lists are never empty.
        /// </summary>
        private static void RegisterRule(LinkKindKey sourceKindKey, LinkKindKey targetKindKey, LinkRule rule)
        {
            Contract.RequiresNotNull(sourceKindKey, "sourceKindKey");
            Contract.RequiresNotNull(targetKindKey, "targetKindKey");
            Contract.RequiresNotNull(rule, "rule");

            Dictionary<LinkKindKey, List<LinkRule>> internalTable;
            LinkRuleTable.TryGetValue(targetKindKey, out internalTable);
            if (internalTable == null)
            {
                internalTable = new Dictionary<LinkKindKey, List<LinkRule>>();
                LinkRuleTable.Add(targetKindKey, internalTable);
            }

            List<LinkRule> rules = new List<LinkRule>();
            if (!internalTable.TryGetValue(sourceKindKey, out rules))
            {
                rules = new List<LinkRule>();
                internalTable.Add(sourceKindKey, rules);
            }
            rules.Add(rule);
        }

        /// <summary>
        /// Returns the cached UnsupportedLinkRule for the pair, creating and storing both the inner
        /// dictionary and the rule on first request.
        /// </summary>
        private static UnsupportedLinkRule GetUnsupportedRule(LinkKindKey sourceKindKey, LinkKindKey targetKindKey)
        {
            Contract.RequiresNotNull(sourceKindKey, "sourceKindKey");
            Contract.RequiresNotNull(targetKindKey, "targetKindKey");

            Dictionary<LinkKindKey, UnsupportedLinkRule> internalTable;
            UnsupportedTable.TryGetValue(targetKindKey, out internalTable);
            if (internalTable == null)
            {
                internalTable = new Dictionary<LinkKindKey, UnsupportedLinkRule>();
                UnsupportedTable.Add(targetKindKey, internalTable);
            }

            UnsupportedLinkRule rule;
            internalTable.TryGetValue(sourceKindKey, out rule);
            if (rule == null)
            {
                rule = new UnsupportedLinkRule(sourceKindKey, targetKindKey);
                internalTable.Add(sourceKindKey, rule);
            }
            return rule;
        }

        /// <summary>
        /// Registers the rule under its own SourceKindKeys crossed with its TargetKindKeys; the
        /// static constructor calls only this overload.
        /// </summary>
        private static void RegisterRule(LinkRule rule)
        {
            Contract.RequiresNotNull(rule, "rule");

            RegisterRule(rule.SourceKindKeys, rule.TargetKindKeys, rule);
        }

        #endregion

        #region IoC access to link rule classes

        /// <summary>
        /// Resolves by each item's LinkKindKey; the result is never null because the unsupported
        /// fallback covers unregistered pairs.
        /// </summary>
        internal static LinkRule GetLinkRule(LinkableItem sourceItem, LinkableItem targetItem)
        {
            Contract.RequiresNotNull(sourceItem, "sourceItem");
            Contract.RequiresNotNull(targetItem, "targetItem");

            return GetLinkRule(sourceItem.LinkKindKey, targetItem.LinkKindKey);
        }

        /// <summary>
        /// Returns every candidate rule for the items' kinds instead of the single one GetLinkRule
        /// would choose.
        /// </summary>
        internal static IReadOnlyCollection<LinkRule> GetLinkRules(LinkableItem sourceItem, LinkableItem targetItem)
        {
            Contract.RequiresNotNull(sourceItem, "sourceItem");
            Contract.RequiresNotNull(targetItem, "targetItem");

            return GetLinkRules(sourceItem.LinkKindKey, targetItem.LinkKindKey);
        }

        /// <summary>
        /// Uses the default preference for membership rules when several are registered, and falls
        /// back to the cached UnsupportedLinkRule for the pair.
        /// </summary>
        internal static LinkRule GetLinkRule(LinkKindKey sourceKindKey, LinkKindKey targetKindKey)
        {
            Contract.RequiresNotNull(sourceKindKey, "sourceKindKey");
            Contract.RequiresNotNull(targetKindKey, "targetKindKey");

            return
                GetLinkRuleOrNull(sourceKindKey, targetKindKey) ??
                GetUnsupportedRule(sourceKindKey, targetKindKey);
        }

        /// <summary>
        /// Returns the table's own list for the pair, not a copy, or else a new one-element array
        /// holding the unsupported rule.
        /// </summary>
        internal static IReadOnlyCollection<LinkRule> GetLinkRules(LinkKindKey sourceKindKey, LinkKindKey targetKindKey)
        {
            Contract.RequiresNotNull(sourceKindKey, "sourceKindKey");
            Contract.RequiresNotNull(targetKindKey, "targetKindKey");

            var rules = GetLinkRulesOrNull(sourceKindKey, targetKindKey);
            return
                rules ??
                new LinkRule[] { GetUnsupportedRule(sourceKindKey, targetKindKey) };
        }

        /// <summary>
        /// Null when the pair has no registered rule. The key null checks run inside
        /// GetLinkRulesOrNull.
        /// </summary>
        internal static LinkRule GetLinkRuleOrNull(LinkKindKey sourceKindKey, LinkKindKey targetKindKey, bool preferGroupMembershipRule = true)
        {
            var rules = GetLinkRulesOrNull(sourceKindKey, targetKindKey);
            return PreferredLinkRuleOrNull(rules, preferGroupMembershipRule);
        }

        /// <summary>
        /// Example with rules [A, B] where only B is a membership rule: the default preference
        /// returns B and a false preference returns A. With [A, C], neither a membership rule and
        /// the preference true, nothing matches and the first rule, A, is returned. Null or empty
        /// input gives null.
        /// </summary>
        private static LinkRule PreferredLinkRuleOrNull(IReadOnlyCollection<LinkRule> rules, bool preferGroupMembershipRule = true)
        {
            if (rules == null || !rules.Any())
            {
                return null;
            }

            if (rules.Count == 1)
            {
                return rules.First();
            }

            LinkRule rule;
            if (!preferGroupMembershipRule)
            {
                rule = rules.FirstOrDefault(rule => !rule.IsMembershipRule);
            }
            else
            {
                rule = rules.FirstOrDefault(rule => rule.IsMembershipRule);
            }
            // No rule matched the preference, so registration order decides.
            if (rule == null)
            {
                rule = rules.First();
            }

            return rule;
        }

        /// <summary>
        /// Null when the target key is absent or the source key under it is absent; any list
        /// returned holds at least one rule.
        /// </summary>
        private static IReadOnlyCollection<LinkRule> GetLinkRulesOrNull(LinkKindKey sourceKindKey, LinkKindKey targetKindKey)
        {
            Contract.RequiresNotNull(sourceKindKey, "sourceKindKey");
            Contract.RequiresNotNull(targetKindKey, "targetKindKey");

            Dictionary<LinkKindKey, List<LinkRule>> internalTable;
            LinkRuleTable.TryGetValue(targetKindKey, out internalTable);
            if (internalTable != null)
            {
                List<LinkRule> rules;
                internalTable.TryGetValue(sourceKindKey, out rules);
                return rules;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region LinkRule class

        public abstract UiString UndoTitle { get; }

        /// <summary>
        /// Read by PreferredLinkRuleOrNull: when several rules share a pair, rules returning true
        /// win if membership is preferred and lose if it is not.
        /// </summary>
        public virtual bool IsMembershipRule => false;

        /// <summary>
        /// Is basic linking really supported? For instance, we do support adding Memos to Network Views, but
        /// doing that requires more things to be done and can't just be done by an inherited link command.
        /// (Such a thing could raise an exception 'This link command isn't supported' in a fallback case)
        /// </summary>
        public virtual bool IsLinkingBasicallySupported => true;

        #region Validation mechanisms

        /// <summary>
        /// Receives the results of CheckRules and CheckItems; checks only add to it, so one run can
        /// report several errors and warnings.
        /// </summary>
        public interface IValidationClient
        {
            void AddValidationWarning(ValidationWarning validationWarning);

            void AddValidationError(ValidationError validationError);
        }

        /// <summary>
        /// Runs all three checks in turn without returning early, so one call can add a
        /// variable-value error, whatever CheckItems reports and an already-linked error.
        /// Subclasses may override it to change the full check.
        /// </summary>
        public virtual void CheckRules(IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, Parameters parameters)
        {
            Contract.RequiresNotNull(client, "client");
            Contract.RequiresNotNull(sourceItem, "sourceItem");
            Contract.RequiresNotNull(targetItem, "targetItem");
            Contract.RequiresNotNull(project, "project");

            // Flags are combined: if both items carry a VariableValue that the rule forbids, one
            // error is added with Source and Target set together rather than two errors.
            InvalidItem invalidItem = InvalidItem.None;
            if (!CanSourceHaveVariableValue && sourceItem.VariableValue != null)
            {
                invalidItem |= InvalidItem.Source;
            }
            if (!CanTargetHaveVariableValue && targetItem.VariableValue != null)
            {
                invalidItem |= InvalidItem.Target;
            }
            if (invalidItem != InvalidItem.None)
            {
                client.AddValidationError(new VariableValueGivenError(this, sourceItem, targetItem, invalidItem, parameters));
            }

            // Passes true for ignoreRelationType, while LinkItemsIfLinkable passes false; what the
            // flag changes is decided in each rule's CheckItems.
            CheckItems(client, sourceItem, targetItem, project, relationType, true, parameters);

            if (AreItemsAlreadyLinked(sourceItem, targetItem, project, relationType, parameters))
            {
                client.AddValidationError(new EntitiesAlreadyLinkedError(this, sourceItem, targetItem, parameters));
            }
        }

        /// <summary>
        /// With the default false, any source item carrying a VariableValue draws a
        /// VariableValueGivenError unless a subclass overrides this; the target property below
        /// works the same way.
        /// </summary>
        protected virtual bool CanSourceHaveVariableValue => false;

        protected virtual bool CanTargetHaveVariableValue => false;

        internal abstract void CheckItems(IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, bool ignoreRelationType, Parameters parameters);

        internal abstract bool AreItemsAlreadyLinked(LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, Parameters parameters);

        #endregion

        #region Linking

        /// <summary>
        /// Runs only CheckItems, with ignoreRelationType false; the variable-value and
        /// already-linked checks of CheckRules are not part of this path. Any error blocks the
        /// link, while warnings do not.
        /// </summary>
        internal bool LinkItemsIfLinkable(LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, User author, User owner, Parameters parameters)
        {
            LinkAction.BypassValidationErrorsClient client = new LinkAction.BypassValidationErrorsClient();
            CheckItems(client, sourceItem, targetItem, project, relationType, false, parameters);

            // Strip errors now, not warnings
            if (client.ValidationErrors.Count == 0)
            {
                // True only when LinkItems returns a Linking whose IsNewLink is set; a null result
                // counts as false.
                return LinkItems(sourceItem, targetItem, project, relationType, author, owner, parameters)?.IsNewLink ?? false;
            }

            return false;
        }

        internal abstract Linking LinkItems(LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, User author, User owner, Parameters parameters);

        /// <summary>
        /// Context passed through validation and linking. Session and current user must be
        /// non-null; the work unit may be null.
        /// </summary>
        public class Parameters
        {
            public Parameters(ProjectSession session, User currentUser, bool foreInterCoderReliability, WorkUnit workUnit = null)
            {
                Contract.RequiresNotNull(session, "session");
                Contract.RequiresNotNull(currentUser, "currentUser");

                Session = session;
                CurrentUser = currentUser; // = owner = actual author or intercoder Reliability coder
                ForeInterCoderReliability = foreInterCoderReliability;
                WorkUnit = workUnit;
            }

            public User CurrentUser { get; }

            /// <summary>
            /// Is this called for linking foreign perception items, more precisely: In the context of
            /// intercoder reliability?
            /// </summary>
            public bool ForeInterCoderReliability { get; }

            public ProjectSession Session { get; }

            public WorkUnit WorkUnit { get; }

            /// <summary>
            /// Starts empty and belongs to this Parameters instance, so calls sharing one instance
            /// share its contents.
            /// </summary>
            public readonly HashSet<Tag> LastUsedCodes = new HashSet<Tag>();
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Holds the rules that compete for one pair; its default text is built with NlsNeutral.
    /// </summary>
    public class AmbiguousLinkRuleValidationError : ValidationError
    {
        public AmbiguousLinkRuleValidationError(IReadOnlyCollection<LinkRule> linkRules)
        {
            this.LinkRules = linkRules;
        }

        public IReadOnlyCollection<LinkRule> LinkRules { get; }

        public override UiString DefaultErrorText => "Ambiguous Link Rule".NlsNeutral().UiString();
    }

    /// <summary>
    /// Base for errors about a specific link attempt; it keeps the rule, both items, the flags
    /// naming the offending side and the parameters. All but invalidItem must be non-null.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", 
        Justification = "Idisposable doesn't mean disposed resources won't be accessible after IDisposable.Dispose.")]
    public abstract class LinkRuleValidationError : ValidationError, ILinkRuleValidationResult
    {
        protected LinkRuleValidationError(LinkRule linkRule, LinkableItem source, LinkableItem target, InvalidItem invalidItem, LinkRule.Parameters linkRuleParameters)
        {
            Contract.RequiresNotNull(source, "source");
            Contract.RequiresNotNull(target, "target");
            Contract.RequiresNotNull(linkRule, "linkRule");
            Contract.RequiresNotNull(linkRuleParameters, "linkRuleParameters");

            SourceItem = source;
            TargetItem = target;
            LinkRule = linkRule;
            InvalidItem = invalidItem;
            LinkRuleParameters = linkRuleParameters;
        }

        public LinkRule LinkRule { get; }

        public LinkableItem SourceItem { get; }

        public LinkableItem TargetItem { get; }

        public InvalidItem InvalidItem { get; }

        public LinkRule.Parameters LinkRuleParameters { get; }
    }

    /// <summary>
    /// Same shape and null requirements as LinkRuleValidationError, but reported as a warning.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly",
        Justification = "Idisposable doesn't mean disposed resources won't be accessible after IDisposable.Dispose.")]
    public abstract class LinkRuleValidationWarning : ValidationWarning, ILinkRuleValidationResult
    {
        protected LinkRuleValidationWarning(LinkRule linkRule, LinkableItem source, LinkableItem target, InvalidItem invalidItem, LinkRule.Parameters linkRuleParameters)
        {
            Contract.RequiresNotNull(source, "source");
            Contract.RequiresNotNull(target, "target");
            Contract.RequiresNotNull(linkRule, "linkRule");
            Contract.RequiresNotNull(linkRuleParameters, "linkRuleParameters");

            SourceItem = source;
            TargetItem = target;
            LinkRule = linkRule;
            InvalidItem = invalidItem;
            LinkRuleParameters = linkRuleParameters;
        }

        public LinkRule LinkRule { get; }

        public LinkableItem SourceItem { get; }

        public LinkableItem TargetItem { get; }

        public InvalidItem InvalidItem { get; }

        public LinkRule.Parameters LinkRuleParameters { get; }
    }
}

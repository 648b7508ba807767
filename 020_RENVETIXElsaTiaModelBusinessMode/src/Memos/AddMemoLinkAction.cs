/*
 * Creates a memo from summary text, or takes a given one, and links it to a target entity through
 * the link rule registered for the memo type and the target's link kind. It can also file the memo
 * in the AI-summary memo group. The constructor resolves the target's linkable item and the link
 * rule once. InternalCheckRules reports a missing memo or summary text and a missing rule.
 * InternalExecute ensures a memo exists (uniquely named through ValidateMemoName, created by
 * CreateMemoAction), links it, and, when UsedForSummary is set, adds it to the AI-summary group,
 * which is found, revived from the repository cache, or created.
 */
using System;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Memos
{
    public class AddMemoLinkAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        protected override TransactionRequirementEnum TransactionRequirement =>
            TransactionRequirementEnum.Requires;

        /// <summary>
        /// Set only at construction. It chooses the AI prefix on the text, the AI-summary memo
        /// type, a name derived from the target's type, and filing in the AI-summary group.
        /// </summary>
        public bool UsedForSummary { get; private set; }

        /// <summary>
        /// Built once from the constructor's entity; TargetEntity resolves it back through
        /// GetExistingEntity on every access.
        /// </summary>
        public LinkableItem LinkableTargetItem { get; }

        public Entity TargetEntity => LinkableTargetItem.GetExistingEntity();

        /// <summary>
        /// Null when no rule exists between the Memo type key and the target's link kind.
        /// InternalCheckRules then reports an error, and InternalExecute returns false.
        /// </summary>
        public LinkRule LinkRule { get; private set; }

        /// <summary>
        /// Written by ValidateMemoName(string). Once it is non-empty, the parameterless
        /// ValidateMemoName leaves it as it is.
        /// </summary>
        public string ValidatedMemoName { get; private set; }

        private string _SummaryText = null;
        public string SummaryText
        {
            get
            {
                return _SummaryText;
            }
            private set
            {
                _SummaryText = value;
                // Clearing results makes validation run again, so an earlier missing-summary error
                // does not outlive newly supplied text.
                ClearValidationResults();
            }
        }
        /// <summary>
        /// EnsureMemoIsPresent writes this field directly, so that assignment does not call
        /// ClearValidationResults, unlike the Memo setter.
        /// </summary>
        public Memo _Memo = null;
        public Memo Memo
        {
            get
            {
                return _Memo;
            }
            private set
            {
                _Memo = value;
                ClearValidationResults();
            }
        }

        public AddMemoLinkAction(ProjectSession session, Entity entity, bool forSummary = false)
            : base(session)
        {
            Contract.RequiresNotNull(entity, nameof(entity));

            UsedForSummary = forSummary;
            LinkableTargetItem = LinkableItem.FromEntity(entity);
            var linkRuleTypeKey = new TypeBasedLinkKindKey(typeof(Memo));
            var linkRuleTargetKey = LinkableTargetItem.LinkKindKey;
            // The rule is looked up by the Memo type key and the target's link kind key, and can
            // be null.
            LinkRule = LinkRule.GetLinkRuleOrNull(linkRuleTypeKey, linkRuleTargetKey);
        }

        public AddMemoLinkAction(ProjectSession session, Memo memo, Entity entity, bool forSummary = false)
            : this(session, entity, forSummary)
        {
            // The chained constructor runs first, so the target and LinkRule are already resolved
            // when Memo is assigned.
            Contract.RequiresNotNull(memo, nameof(memo));
            Memo = memo;
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            // Either an existing memo or summary text satisfies this check. Only null is tested,
            // so an empty summary string passes.
            if (this.Memo == null && this.SummaryText == null)
            {
                ValidationErrors.Add(new NoSumnmaryPresentValidationError());
            }
            if (LinkRule == null)
            {
                ValidationErrors.Add(new NoLinkRuleAvailableValidationError());
            }
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var workUnit = executeParameters.WorkUnit;
            // The memo is ensured before the rule check, so with a null LinkRule a memo can still
            // be created from SummaryText before false is returned.
            if(!this.EnsureMemoIsPresent(workUnit))
            {
                return false;
            }
            if (LinkRule == null)
            {
                return false;
            }

            var sourceItem = LinkableItem.FromEntity(Memo);
            var targetItem = LinkableTargetItem;
            var owner = Owner;
            var linkRuleParameters = new LinkRule.Parameters(Session, owner, false, workUnit);

            // The memo is the source and the target entity the destination, with the action's
            // owner passed in both owner positions. If the items are not linkable, the method
            // returns false and no group filing happens.
            if (!LinkRule.LinkItemsIfLinkable(sourceItem, targetItem, Session.Project, null, owner, owner, linkRuleParameters))
                return false;

            if(!UsedForSummary)
            {
                return true;
            }
            var summaryMemoGroup = GetAISummaryMemoGroup(workUnit);

            // The group action receives only this memo. Its result is not inspected, and true is
            // returned either way.
            var addAction = new AddMemosToMemoGroupAction(Session, summaryMemoGroup);
            addAction.Items = new Memo[] { Memo };
            addAction.Execute(workUnit);

            return true;
        }

        /// <summary>
        /// Finds the AI-summary group by the fixed id MemoGroupIdForAISummary, not by name. If the
        /// project lacks it, the method revives a group with that id from the repository cache or
        /// creates a new one. Either way the group gets a unique name based on the localized
        /// AI-summaries string. A cached object that is not a MemoGroup leaves the result null.
        /// </summary>
        private MemoGroup GetAISummaryMemoGroup(WorkUnit workUnit)
        {
            var aiSummaryMemoGroupName = UiStrings.Global__AI_Summaries.UiString();
            var aiSummaryMemoGroup = this.Session.Project.MemoGroups
                .FirstOrDefault(mg => mg.Id == MemoGroup.MemoGroupIdForAISummary);
            if(aiSummaryMemoGroup == null)
            {
                // The lambda reads the project's MemoGroups when the rule checks uniqueness, not
                // when the rule is built.
                var namingRule = new UniqueNamingRule(() => this.Session.Project.MemoGroups);
                namingRule.Name = aiSummaryMemoGroupName;
                var deletedMemoGroup = GetDeletedMemoGroup(MemoGroup.MemoGroupIdForAISummary);
                if (deletedMemoGroup == null)
                {
                    aiSummaryMemoGroup = new MemoGroup(
                        namingRule.EnsureNameToBeUnique(),
                        this.Author,
                        this.Owner,
                        MemoGroup.MemoGroupIdForAISummary,
                        BusinessDefaults.DefaultDateTime);
                    this.CurrentProject.AddMemoGroup(aiSummaryMemoGroup);
                }
                else
                {
                    if (deletedMemoGroup is MemoGroup mg)
                    {
                        mg.Name = namingRule.EnsureNameToBeUnique();
                        this.CurrentProject.AddMemoGroup(mg);
                        aiSummaryMemoGroup = mg;
                    }
                }

            }
            return aiSummaryMemoGroup;
        }
        /// <summary>
        /// Looks up the MemoGroup cache of the current library's repository and returns null when
        /// there is no cache. Otherwise it returns whatever that cache holds for the id.
        /// </summary>
        private ProjectLibraryObject GetDeletedMemoGroup(Guid id)
        {
            var cache = Session.CurrentLibrary.Repository.GetCache(typeof(MemoGroup));
    
            if (cache == null)
            {
                return null;
            }
            var plo = cache.GetItem(id);
            return plo;
        }
        /// <summary>
        /// An existing memo is kept, and missing text gives false. Otherwise the text (with the AI
        /// prefix ensured for summaries) is converted to plain-text contents and a memo of the
        /// matching type is created. The result is true only if creation produced a memo.
        /// </summary>
        private bool EnsureMemoIsPresent(WorkUnit workUnit)
        {
            if (this.Memo != null)
            {
                return true;
            }
            if (this.SummaryText == null)
            {
                return false;
            }

            var markupablePlainTextContents = this.UsedForSummary
            ? AiMemoText.EnsurePrefix(this.SummaryText)
            : this.SummaryText;

            var text = markupablePlainTextContents.AsPlainTextContents();
            var memoTypeId = this.UsedForSummary
                ? MemoType.MemoTypeIdForAISummary 
                : MemoType.MemoTypeIdForMemo;
            // First throws if the project has no memo type with the chosen id.
            var memoType = this.CurrentProject.MemoTypes.First(mt => mt.Id == memoTypeId);
            this.ValidateMemoName();
            this._Memo = new CreateMemoAction(this.ValidatedMemoName, this.Session, memoType, text)
                        .Execute(workUnit);
            return this.Memo != null;
        }

        private void ValidateMemoName()
        {
            // An existing name or memo ends naming, so repeated execution does not rename.
            if (!string.IsNullOrEmpty(this.ValidatedMemoName) || this.Memo != null)
            {
                return;
            }

            string preferredMemoName = null;
            if (this.UsedForSummary)
            {
                // The name depends on the target's type: documents use their number and name,
                // while codes, document groups and code groups use their name. Any other type
                // falls back to the localized new-memo name.
                switch (this.TargetEntity)
                {
                    case Document document:
                        preferredMemoName = string.Format(UiStrings.Global__AI_Summary〳Colon〵_Document_〳0〵_〳QuotOpen〵〳1〵〳QuotClose〵.UiString(), document.Number, document.Name);
                        break;
                    case Tag tag:
                        preferredMemoName = string.Format(UiStrings.Global__AI_Summary〳Colon〵_Code_〳QuotOpen〵〳0〵〳QuotClose〵.UiString(), tag.Name);
                        break;
                    case DocumentGroup documentGroup:
                        preferredMemoName = string.Format(UiStrings.Global__AI_Summary〳Colon〵_Document_Group_〳QuotOpen〵〳0〵〳QuotClose〵.UiString(), documentGroup.Name);
                        break;
                    case TagGroup tagGroup:
                        preferredMemoName = string.Format(UiStrings.Global__AI_Summary〳Colon〵_Code_Group_〳QuotOpen〵〳0〵〳QuotClose〵.UiString(), tagGroup.Name);
                        break;
                }
            }

            if (preferredMemoName == null)
            {
                preferredMemoName = UiStrings.Global__New_Memo.UiString();
            }

            this.ValidateMemoName(preferredMemoName);
        }

        /// <summary>
        /// Null or empty input returns null and leaves ValidatedMemoName unchanged. Otherwise
        /// MemoNamingRule makes the name unique among the project's memos, stores it and returns
        /// it.
        /// </summary>
        public string ValidateMemoName(string desiredMemoName)
        {
            if (string.IsNullOrEmpty(desiredMemoName))
            {
                return null;
            }

            var namingRule = new MemoNamingRule(() => this.Session.Project.Memos);
            namingRule.Name = desiredMemoName;
            this.ValidatedMemoName = namingRule.EnsureNameToBeUnique();
            return this.ValidatedMemoName;
        }

        /// <summary>
        /// Uses the summary constructor, then sets SummaryText through its setter, which clears
        /// validation results. A null summaryText leads to the missing-summary error.
        /// </summary>
        public static AddMemoLinkAction ForSummary(ProjectSession session, Entity entity, string summaryText)
        {
            var action = new AddMemoLinkAction(session, entity, true);
            action.SummaryText = summaryText;
            return action;
        }

        /// <summary>
        /// A validation error with language-neutral default text, added when neither a memo nor
        /// summary text is present.
        /// </summary>
        private class NoSumnmaryPresentValidationError : ValidationError
        {
            public override UiString DefaultErrorText => "No Summary Present".NlsNeutral().UiString();
        }
        private class NoLinkRuleAvailableValidationError : ValidationError
        {
            public override UiString DefaultErrorText => "No Link Rule Available".NlsNeutral().UiString();
        }
    }
}

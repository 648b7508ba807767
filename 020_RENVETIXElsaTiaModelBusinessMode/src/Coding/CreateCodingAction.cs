/*
 * Links a set of codes to quotation targets by wrapping a LinkAction. The codes are either
 * existing entities or tags named by string, which may have to be created. Validation turns each
 * source provider into a LinkableItem, sharing TagHelpers and a seen-entity set across providers.
 * It then builds the LinkAction from those items and the targets that subclasses supply through
 * GetQuotationItems. Execution first lets the subclass create missing quotations and drops
 * unavailable targets, then creates or reuses tags and hands them back to the providers, and
 * finally runs the LinkAction. Each new link becomes a Coding. The providers keep their produced
 * items, so ILinkAction.ProcessSources can rewrite sources after validation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.DragDrop;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    /// <summary>
    /// Subclasses supply the targets. Entry i of CreateQuotations' result must describe
    /// TargetItems[i], because ExecuteWorker pairs the two by index.
    /// </summary>
    public abstract class CreateCodingAction : CodingAction, ILinkAction
    {
        /// <summary>
        /// There is one provider per requested source, in constructor order. SourceItem holds what
        /// the provider produced, or null when it was skipped or removed. This keeps Sources
        /// index-aligned with the list built in ProcessSources.
        /// </summary>
        private abstract class SourcesProvider
        {
            public LinkableItem SourceItem { get; protected set; }

            /// <summary>
            /// Returns null when this source should be left out. Both collections are shared by
            /// every provider during one validation pass, so earlier providers affect later ones.
            /// </summary>
            public abstract LinkableItem CreateSourceItem(CreateCodingAction action,
                                                          HashSet<Entity>    existingEntities,
                                                          List<TagHelper>    tagHelpers);

            /// <summary>
            /// The default does nothing, because only providers working from tag names need to
            /// learn the tags created at execution.
            /// </summary>
            public virtual void SetNewTags(Dictionary<TagHelper, Tag> newTags)
            {
            }

            public virtual void SetSource(LinkableItem source)
            {
                SourceItem = source;
            }
        }

        private sealed class ExistingEntityProvider : SourcesProvider
        {
            public ExistingEntityProvider(Entity entity)
            {
                Entity = entity;
            }

            public Entity Entity { get; }

            public override LinkableItem CreateSourceItem(CreateCodingAction action,
                                                          HashSet<Entity>    existingEntities,
                                                          List<TagHelper>    tagHelpers)
            {
                // The existingEntities set is not consulted, so an entity passed twice yields two
                // source items.
                SourceItem = LinkableItem.FromEntity(Entity);
                return SourceItem;
            }
        }

        private sealed class NewTagProvider : SourcesProvider
        {
            public NewTagProvider(string tagName)
            {
                TagName = tagName;
            }

            public string TagName { get; }

            /// <summary>
            /// Clearing the source also drops the pending helper and the resolved tag. SetNewTags
            /// then skips this provider, and a removed tag name is never resolved.
            /// </summary>
            public override void SetSource(LinkableItem source)
            {
                base.SetSource(source);
                if (source == null)
                {
                    ResolvedTag = null;
                    TagHelper   = null;
                }
            }

            private static readonly CodeTypeLinkKindKey TagLinkKindKey = CodeTypeLinkKindKey.Independent;

            private Tag        ResolvedTag;
            private TagHelper  TagHelper;

            /// <summary>
            /// Stands for a tag that does not exist yet. Both entity getters return
            /// Owner.ResolvedTag, which stays null until SetNewTags fills it during execution, so
            /// the entity is only available once the tags have been created.
            /// </summary>
            private class TagPromiseLinkableItem : LinkableItem
            {
                public TagPromiseLinkableItem(NewTagProvider owner) : base(TagLinkKindKey)
                {
                    Owner = owner;
                }

                private readonly NewTagProvider Owner;

                public override string DisplayName => Owner.TagName;

                public override Entity GetExistingEntity()
                {
                    return Owner.ResolvedTag;
                }

                public override Entity GetOrCreateEntity()
                {
                    return Owner.ResolvedTag;
                }

                public override Type GetEntityType()
                {
                    return typeof(Tag);
                }

                public override EffectiveType? TagEffectiveType => TagLinkKindKey.Type;
            }

            public override LinkableItem CreateSourceItem(CreateCodingAction action,
                                                          HashSet<Entity>    existingEntities,
                                                          List<TagHelper>    tagHelpers)
            {
                // Resets any state from an earlier validation pass, so each pass resolves the name
                // from scratch.
                SetSource(null);

                bool isTagHelperAlreadyContained = false;
                // A name matching an existing helper reuses it. For names "A","A" where no tag
                // exists, the first gets a promise item and the second returns null below, so a
                // repeated name yields one source.
                var  tagHelper = tagHelpers.FirstOrDefault(th => th.IsSameName(TagName));
                if (tagHelper == null)
                {
                    // With hierarchical names, the whole name goes to CreateParseCategoryValueName
                    // instead of being used as a single code name.
                    if (action.UseHierarchicalCodeNames)
                    {
                        tagHelper = TagHelper.CreateParseCategoryValueName(action.Session, TagName);
                    }
                    else
                    {
                        tagHelper = new TagHelper(action.Session,
                                                  TagName,
                                                  null,
                                                  default,
                                                  TagTypes.Codes,
                                                  default,
                                                  EffectiveTypes.Independents,
                                                  true,
                                                  true);
                    }

                    // The helper is kept even if it resolves to an existing tag.
                    // InternalCheckRules then checks it with WillGetOrCreateTag, and ExecuteWorker
                    // gets or creates its tag.
                    tagHelpers.Add(tagHelper);
                }
                else
                {
                    isTagHelperAlreadyContained = true;
                }

                // An existing tag is preferred, then the alternative tag. Only when both are null
                // does the source become a promise.
                var tag = tagHelper.ExistingTag ?? tagHelper.AlternativeTag;
                if (tag == null)
                {
                    // The helper came from an earlier name, and that provider already holds the
                    // promise for this tag.
                    if (isTagHelperAlreadyContained)
                    {
                        return null;
                    }

                    // Only pending tags remember their helper. SetNewTags uses it to pick the
                    // created tag out of the map.
                    TagHelper  = tagHelper;
                    SourceItem = new TagPromiseLinkableItem(this);
                }
                else
                {
                    // Skips a tag already claimed by an earlier name in this pass. For example,
                    // "A" and a name resolving to the same tag give one source.
                    if (existingEntities.Contains(tag))
                    {
                        return null;
                    }

                    existingEntities.Add(tag);
                    ResolvedTag = tag;
                    SourceItem  = LinkableItem.FromEntity(tag);
                }

                return SourceItem;
            }

            public override void SetNewTags(Dictionary<TagHelper, Tag> newTags)
            {
                base.SetNewTags(newTags);

                if (TagHelper != null)
                {
                    // The map holds an entry for every helper in the shared list, and this helper
                    // was added to that list in the same validation pass.
                    ResolvedTag = newTags[TagHelper];
                }
            }
        }

        /// <summary>
        /// Fixed at construction and made only of entity providers or only of tag-name providers.
        /// Only the items they produce change later.
        /// </summary>
        private readonly IReadOnlyList<SourcesProvider> Sources;

        protected abstract IEnumerable<LinkableItem> GetQuotationItems();
        /// <summary>
        /// Called at execution. A null entry drops that target; true or false is stored as the
        /// created flag that ends up in each Coding.
        /// </summary>
        protected abstract IReadOnlyList<bool?> CreateQuotations(WorkUnit workUnit);

        /// <summary>
        /// Built on the first successful validation and reused afterwards. It stays null until
        /// then.
        /// </summary>
        private LinkAction             LinkAction      { get; set; }
        protected IReadOnlyList<LinkableItem> SourceItems { get; private set; }
        protected IReadOnlyList<LinkableItem> TargetItems { get; private set; }

        /// <summary>
        /// Null when no tag-name source produced a helper. Execution then skips tag creation.
        /// </summary>
        private List<TagHelper> TagHelpers { get; set; }

        public bool UseHierarchicalCodeNames { get; }

        /// <summary>
        /// Replaced with a new list on each execution, including executions that find no targets.
        /// </summary>
        public List<Tag> NewTagsCreated { get; private set; }


        #region ==================== CreateCodingAction ===============================================================

        protected CreateCodingAction(ProjectSession session) : base(session)
        {
        }

        protected CreateCodingAction(ProjectSession session,
                                     IReadOnlyList<Entity>       entities) : this(session)
        {
            // An empty list passes these checks. Validation then reports
            // InvalidSetupValidationError because no source items exist.
            Contract.RequiresNotNull(entities, nameof(entities));
            Contract.CollectionMayNotContainNulls(entities, nameof(entities));

            Sources                 = entities.Select(entity => new ExistingEntityProvider(entity)).ToArray();
            UseHierarchicalCodeNames = false;
        }

        protected CreateCodingAction(ProjectSession session,
                                     IReadOnlyList<string> tagNames,
                                     bool useHierarchicalCodeNames) : this(session)
        {
            Contract.RequiresNotNull(tagNames, nameof(tagNames));
            Contract.CollectionMayNotContainNulls(tagNames, nameof(tagNames));

            Sources = tagNames.Select(tagName => new NewTagProvider(tagName)).ToArray();
            UseHierarchicalCodeNames = useHierarchicalCodeNames;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        /// <summary>
        /// The first pass builds the sources, targets and LinkAction. Later passes reuse them and
        /// only re-collect errors and warnings.
        /// </summary>
        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            if (LinkAction == null)
            {
                var existingEntities     = new HashSet<Entity>();
                var tagHelpers           = new List<TagHelper>();

                var sourceItems = new List<LinkableItem>();
                foreach (var sourceProvider in Sources)
                {
                    var item = sourceProvider.CreateSourceItem(this, existingEntities, tagHelpers);
                    if (item != null)
                    {
                        sourceItems.Add(item);
                    }
                }

                SourceItems = sourceItems;
                
                // Returns before LinkAction is built, so the next validation retries the whole
                // setup.
                if (sourceItems.Count == 0)
                {
                    ValidationErrors.Add(new InvalidSetupValidationError());
                    return;
                }

                TargetItems = GetQuotationItems().ToArray();

                LinkAction = new LinkAction(Session, SourceItems, TargetItems);
                if (tagHelpers.Count > 0)
                {
                    TagHelpers = tagHelpers;
                }
                else
                {
                    TagHelpers = null;
                }
            }

            // The LinkAction is reused, so its old results must be cleared; otherwise errors from
            // an earlier pass would be reported again.
            LinkAction.ClearValidationResults();

            ValidationErrors.AddRange(LinkAction.GetValidationErrors());
            ValidationWarnings.AddRange(LinkAction.GetValidationWarnings());

            if (TagHelpers != null)
            {
                foreach (var helper in TagHelpers)
                {
                    // Every helper is checked, including one that resolves to an existing tag, and
                    // each failure adds its own error.
                    if (!helper.WillGetOrCreateTag())
                    {
                        ValidationErrors.Add(new CannotGetOrCreateTagError(helper.RequestedTagName,
                                                                           helper.ConflictingTag));
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no target survived quotation creation. Only links that are new become
        /// codings; links that already existed are not reported.
        /// </summary>
        protected override QuotationCodingResult InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            (var linkings, var targetMap) = ExecuteWorker(executeParameters.WorkUnit);
            if (linkings == null)
            {
                return null;
            }

            var result = new QuotationCodingResult(linkings.Where(linking => linking.IsNewLink)
                                                           .Select(linking => CodingFromLinking(linking, targetMap))
                                                           .ToArray());
            return result;
        }

        private (IEnumerable<Linking> linkings, Dictionary<LinkableItem, bool> created) ExecuteWorker(WorkUnit workUnit)
        {
            #region >>> Create the missing Quotations for Code Document and Code Location actions

            // Quotations are created before any tag, so no tags are made when there is nothing to
            // link.
            var missingQuotations = CreateQuotations(workUnit);

            var created    = new Dictionary<LinkableItem, bool>();
            var targetList = new List<LinkableItem>();
            NewTagsCreated = new List<Tag>();
            // For example, with targets [q1,q2,q3] and results [true,null,false], targetList
            // becomes [q1,q3] and created becomes {q1:true, q3:false}.
            for (int index = 0; index < missingQuotations.Count; index++)
            {
                var created_ = missingQuotations[index];
                if (created_.HasValue)
                {
                    targetList.Add(TargetItems[index]);
                    created[TargetItems[index]] = created_.Value;
                }
            }

            if (targetList.Count == 0)
            {
                return (null, null);
            }

            // When targets were dropped, the LinkAction is narrowed too, so it links only to
            // targets that exist.
            if (targetList.Count != TargetItems.Count)
            {
                TargetItems = targetList;
                LinkAction.TargetItems = targetList;
            }

            #endregion

            #region >>> Create or ReUse the tags for Coding Action using Tag Names

            if (TagHelpers != null)
            {
                var newTags = new Dictionary<TagHelper, Tag>();
                foreach (var helper in TagHelpers)
                {
                    // Each helper gets one tag, and only tags the call reports as created are
                    // added to NewTagsCreated.
                    var tag = helper.GetOrCreateTagWithInheritedColor(Author, Owner, out bool created_);
                    if (created_)
                    {
                        NewTagsCreated.Add(tag);
                    }
                    newTags.Add(helper, tag);
                }

                // Every provider is told, but only a tag provider with a pending helper uses the
                // map. This resolves each promise item before LinkAction.Execute asks for its
                // entity.
                foreach (var provider in Sources)
                {
                    provider.SetNewTags(newTags);
                }
            }

            #endregion

            var allLinkings = LinkAction.Execute(workUnit);
            Session.Project.RecordFrequencyModification();

            return (allLinkings, created);
        }

        /// <summary>
        /// Assumes each linking is a LinkLinking whose target is a Quotation; the casts throw
        /// otherwise. A target missing from the map gives created = false.
        /// </summary>
        private static Coding CodingFromLinking(Linking linking, Dictionary<LinkableItem, bool> targetMap)
        {
            var   source = linking.SourceEntity;
            var   target = (Quotation) linking.TargetEntity;
            var   link   = ((LinkLinking) linking).Link;
            targetMap.TryGetValue(linking.TargetItem, out bool created);
            return new Coding(target, source, link, created);
        }

        #endregion


        #region ==================== ILinkAction ======================================================================

        BusinessAction   ILinkAction.Self         => this;
        /// <summary>
        /// Reads give null before validation has built the LinkAction, and writes made before then
        /// are ignored.
        /// </summary>
        RelationType ILinkAction.RelationType    { get => LinkAction?.RelationType;
                                                   set
                                                   {
                                                        if (LinkAction != null) 
                                                            LinkAction.RelationType = value;
                                                   }
                                                 }
        UiString ITitledAction.UndoTitle
        {
            get => LinkAction?.UndoTitle ?? UiString.Null;
        }
        bool ILinkAction.FailIfAnySourceFails
        {
            get => LinkAction?.FailIfAnySourceFails ?? false;
            set
            {
                if (LinkAction != null)
                    LinkAction.FailIfAnySourceFails = value;
            }
        }

        IEnumerable<LinkableItem> ILinkAction.SourceItems => SourceItems ?? Array.Empty<LinkableItem>();
        IEnumerable<LinkableItem> ILinkAction.TargetItems => TargetItems ?? Array.Empty<LinkableItem>();

        /// <summary>
        /// Applies the action to each provider's current item and keeps a null slot for providers
        /// without one, so list[i] belongs to Sources[i]. Needs LinkAction to exist, so it must
        /// follow a successful validation.
        /// </summary>
        void ILinkAction.ProcessSources(Func<LinkableItem, LinkableItem> action)
        {
            var list = new List<LinkableItem>();
            foreach (var provider in Sources)
            {
                var old = provider.SourceItem;
                if (old != null)
                {
                    var item = action(old);
                    list.Add(item);
                }
                else
                {
                    list.Add(null);
                }
            }

            // The check runs before any provider changes. When every item is removed, the action
            // throws and no state changes.
            if (!list.ExceptNulls().Any())
            {
                throw new InvalidOperationException("All source items were removed.".NlsNeutral());
            }

            for (var index = 0; index < Sources.Count; index++)
            {
                // A null slot clears a tag provider's pending helper and resolved tag, so that tag
                // is neither created nor linked.
                Sources[index].SetSource(list[index]);
            }

            SourceItems = list.ExceptNulls().ToArray();
            LinkAction.SourceItems = SourceItems;

            // New sources need new validation results, so the next check runs the rules again.
            ClearValidationResults();
        }

        /// <summary>
        /// Targets cannot be replaced: an action that returns a different item throws. Otherwise
        /// nothing is stored.
        /// </summary>
        void ILinkAction.ProcessTargets(Func<LinkableItem, LinkableItem> action)
        {
            foreach (var old in TargetItems)
            {
                var item = action(old);
                if (item != old)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        #endregion


        #region ==================== Static Methods ===================================================================

        /// <summary>
        /// CodesLocation chooses the subclass. Location coding gets the layer and the promises;
        /// quotation coding gets the quotation list.
        /// </summary>
        public static CreateCodingAction CodingAction(ProjectSession            session,
                                                      CreateCodingParameters parameters,
                                                      IReadOnlyList<Entity>   entities)
        {
            if (parameters.CodesLocation)
            {
                return new CreateLocationCodingAction(session,
                                                      parameters.Layer,
                                                      parameters.LocationPromise,
                                                      parameters.IteratorPromise,
                                                      entities);
            }
            else
            {
                return new CreateQuotationCodingAction(session,
                                                       parameters.Quotations,
                                                       entities);
            }
        }

        public static CreateCodingAction CodingAction(ProjectSession            session,
                                                      CreateCodingParameters parameters,
                                                      params Entity[]         entities)
        {
            // A null params array becomes an empty list. An empty list passes construction but
            // fails validation with InvalidSetupValidationError.
            return CodingAction(session,
                                parameters,
                                (IReadOnlyList<Entity>) (entities ?? Array.Empty<Entity>()));
        }

        public static CreateCodingAction CodingAction(ProjectSession             session,
                                                      CreateCodingParameters parameters,
                                                      IReadOnlyList<string>   tagNames,
                                                      bool useHierarchicalCodeNames = false)
        {
            // Same subclass choice as for entities, but the sources are tag names, with
            // hierarchical parsing off unless requested.
            if (parameters.CodesLocation)
            {
                return new CreateLocationCodingAction(session,
                                                      parameters.Layer,
                                                      parameters.LocationPromise,
                                                      parameters.IteratorPromise,
                                                      tagNames,
                                                      useHierarchicalCodeNames);
            }
            else
            {
                return new CreateQuotationCodingAction(session,
                                                       parameters.Quotations,
                                                       tagNames,
                                                       useHierarchicalCodeNames);
            }
        }

        public static CreateCodingAction CodingAction(ProjectSession             session,
                                                      CreateCodingParameters parameters,
                                                      params string[]         tagNames)
        {
            // A null params array becomes an empty list, and hierarchical names stay off.
            return CodingAction(session,
                                parameters,
                                (IReadOnlyList<string>) (tagNames ?? Array.Empty<string>()));
        }

        #endregion
    }
}

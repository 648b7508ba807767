/*
 * Resolves a requested tag name against a project's existing tags, then returns or creates the
 * matching tag. The helper first decides on one outcome: reuse an exact match, or pick a tag whose
 * name follows the rule's sequence pattern, or take a generated unique name, or record a conflict.
 * Lookups try the code-or-value naming rule first and the folder rule second. A category-value
 * helper splits the work with a nested category helper, whose result becomes the value's parent
 * and decides the value's naming scope. GetOrCreateTag runs Resolve when it is needed and then
 * acts on the stored results, so the result properties are only meaningful after Resolve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    /// <summary>
    /// Holds the resolution results as mutable state, so one instance describes a single name
    /// request and its outcome.
    /// </summary>
    internal class TagHelper
    {
        /// <summary>
        /// The primary lookup rule, tried first by TryNamingRule. For a category-value helper it
        /// stays null until Resolve builds it from the category result, and it is set back to null
        /// when the category cannot be resolved.
        /// </summary>
        private TagNamingRule NamingRuleCodeOrValue = null;
        /// <summary>
        /// The fallback rule, tried only when the primary rule finds nothing. It is null for
        /// helpers built from a single rule or through ForFolder.
        /// </summary>
        private TagNamingRule NamingRuleFolder = null;


        public ProjectSession Session { get; }
        public Tag Parent { get; private set; } = null;

        public RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder Folder { get; private set; } = null;

        public TagType TagType { get; }
        public EffectiveType EffectiveType { get; }

        public TagTypes AllowedTagTypes { get; }
        public EffectiveTypes AllowedEffectiveTypes { get; }

        public bool AllowNamePatternMatch { get; }
        public bool AllowAlternativeName { get; }


        public string RequestedTagName { get; }
        /// <summary>
        /// A null value means nothing will be returned or created, which is what WillGetOrCreateTag
        /// reports.
        /// </summary>
        public string EffectiveTagName { get; private set; } = null;
        public Tag ExistingTag { get; private set; } = null;
        /// <summary>
        /// Set when an existing tag holds the requested name but is not acceptable, for example
        /// because its tag type or effective type is not allowed.
        /// </summary>
        public Tag ConflictingTag { get; private set; } = null;
        public Tag AlternativeTag { get; private set; } = null;
        public bool IsResolved { get; private set; }

        public TagHelper CategoryHelper { get; private set; } = null;


        /// <summary>
        /// Builds a case-insensitive rule that looks up codes in the scope of the parent tag.
        /// </summary>
        private static TagNamingRule CreateNameRuleCodes(ProjectSession session, Tag parentTag, string tagName, EffectiveTypes allowedEffectiveTypes)
        {
            var namingRule = TagNamingRule.WithParentTagScopeForCodes(session.Project, parentTag);
            namingRule.Name = tagName;
            namingRule.IsCaseSensitive = false;
            return namingRule;
        }

        /// <summary>
        /// Builds the matching case-insensitive rule for the parent's folder scope, which the
        /// helper uses as the fallback lookup.
        /// </summary>
        private static TagNamingRule CreateNameRuleFolders(ProjectSession session, Tag parentTag, string tagName, EffectiveTypes allowedEffectiveTypes)
        {
            var namingRule = TagNamingRule.WithParentTagScopeForFolders(session.Project, parentTag);
            namingRule.Name = tagName;
            namingRule.IsCaseSensitive = false;
            return namingRule;
        }


        public TagHelper(ProjectSession session, string tagName, Tag parentTag = null, TagType tagType = TagType.Code, TagTypes allowedTagTypes = TagTypes.Codes, EffectiveType effectiveType = EffectiveType.Independent, EffectiveTypes allowedEffectiveTypes = EffectiveTypes.Independents, bool allowNamePatternMatch = false, bool allowAlternativeName = false)
            : this(session, CreateNameRuleCodes(session, parentTag, tagName, allowedEffectiveTypes), CreateNameRuleFolders(session, parentTag, tagName, allowedEffectiveTypes), parentTag, tagType, allowedTagTypes, effectiveType, allowedEffectiveTypes, allowNamePatternMatch, allowAlternativeName)
        {
            // Overwrites the value set by the chained constructor, which took it from the rule's
            // conforming name, so the raw requested name is kept here.
            this.RequestedTagName = tagName;
        }

        public static TagHelper ForFolder(ProjectSession session, string tagName, RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder folder, TagType tagType = TagType.Code, TagTypes allowedTagTypes = TagTypes.Codes, EffectiveType effectiveType = EffectiveType.Independent, EffectiveTypes allowedEffectiveTypes = EffectiveTypes.Independents, bool allowNamePatternMatch = false, bool allowAlternativeName = false)
        {
            // Only folder scope is used: the helper gets no folder rule and no parent tag.
            var namingRule = TagNamingRule.WithFolderScope(session.Project, folder.Id);
            namingRule.Name = tagName;
            namingRule.IsCaseSensitive = false;

            // Folder is set in the initializer after construction, and GetOrCreateTag only reads
            // it when it creates a new tag.
            return new TagHelper(session, namingRule, null, null, tagType, allowedTagTypes, effectiveType, allowedEffectiveTypes, allowNamePatternMatch, allowAlternativeName)
            {
                Folder = folder
            };
        }

        public TagHelper(ProjectSession session, TagNamingRule rule, Tag parentTag = null, TagType tagType = TagType.Code, TagTypes allowedTagTypes = TagTypes.Codes, EffectiveType effectiveType = EffectiveType.Independent, EffectiveTypes allowedEffectiveTypes = EffectiveTypes.Independents, bool allowNamePatternMatch = false, bool allowAlternativeName = false)
            : this(session, rule, null, parentTag, tagType, allowedTagTypes, effectiveType, allowedEffectiveTypes, allowNamePatternMatch, allowAlternativeName)
        {
        }

        public TagHelper(ProjectSession session, TagNamingRule ruleCordeOrValue, TagNamingRule ruleFolder, Tag parentTag, TagType tagType, TagTypes allowedTagTypes, EffectiveType effectiveType, EffectiveTypes allowedEffectiveTypes, bool allowNamePatternMatch, bool allowAlternativeName)
        {

            // Every public path must supply a primary rule, whereas the folder rule may be null.
            Contract.RequiresNotNull(ruleCordeOrValue, nameof(ruleCordeOrValue));

            // The chosen types must be members of the allowed sets. With the defaults, Code lies
            // within Codes and Independent within Independents.
            if (!(allowedTagTypes.Contains(tagType))) { throw new ArgumentOutOfRangeException(nameof(tagType)); }
            if (!(allowedEffectiveTypes.Contains(effectiveType))) { throw new ArgumentOutOfRangeException(nameof(effectiveType)); }

            {
                // A non-null message means the effective type and the parent tag do not fit
                // together; it is wrapped in an AggregateException.
                var errorMessage = Tag.CheckEffectiveTypeAndParent(effectiveType, parentTag);
                if (errorMessage != null) { throw new AggregateException(errorMessage); }
            }

            this.TagType = tagType;
            this.EffectiveType = effectiveType;
            this.AllowedTagTypes = allowedTagTypes;
            this.AllowedEffectiveTypes = allowedEffectiveTypes;
            this.AllowNamePatternMatch = allowNamePatternMatch;
            this.AllowAlternativeName = allowAlternativeName;
            this.Parent = parentTag;
            this.Session = session;
            // The requested name is reported in the rule's conforming form.
            this.RequestedTagName = ruleCordeOrValue?.ConformingName ?? ruleFolder.ConformingName;
            this.NamingRuleCodeOrValue = ruleCordeOrValue;
            this.NamingRuleFolder = ruleFolder;
        }

        public static TagHelper CreateParseCategoryValueName(ProjectSession session, string tagName, Tag categoryParentTag = null, bool allowNamePatternMatch = false, bool allowAlternativeName = false)
        {

            // When the name splits into a category part and a value part, the helper resolves the
            // value beneath a separately resolved category. Otherwise the whole name is treated as
            // a plain code.
            if (TagNamingRule.SplitNameIntoCategoryAndCategoryValue(tagName, out var categoryName, out var categoryValueName))
            {
                return new TagHelper(session, categoryValueName, CreateNameRuleCodes(session, categoryParentTag, categoryName, EffectiveTypes.Categories), categoryParentTag, allowNamePatternMatch, allowAlternativeName);
            }
            else
            {
                // EffectiveType.Code passes the constructor check only because Independents
                // contains Code.
                return new TagHelper(session, tagName, categoryParentTag, TagType.Code, TagTypes.Codes, EffectiveType.Code, EffectiveTypes.Independents, allowNamePatternMatch, allowAlternativeName);
            }
        }

        /// <summary>
        /// This constructor creates no naming rules of its own and leaves Parent null. Both are
        /// filled in by Resolve once the category outcome is known.
        /// </summary>
        private TagHelper(ProjectSession session, string categoryValueName, TagNamingRule categoryNamingRule, Tag categoryParentTag, bool allowNamePatternMatch, bool allowAlternativeName)
        {
            {
                // Checks the value/category pairing on effective types alone, because the category
                // tag may not exist yet.
                var errorMessage = Tag.CheckEffectiveTypeAndParent(EffectiveType.CategoryValue, EffectiveType.Category);
                if (errorMessage != null) { throw new AggregateException(errorMessage); }
            }

            // Allowing Independents as well as Categories lets an existing plain code with the
            // category's name be reused. GetOrCreateTag then changes it into a category.
            this.CategoryHelper = new TagHelper(session, categoryNamingRule, null, categoryParentTag, TagType.Code, TagTypes.Codes, EffectiveType.Category, EffectiveTypes.Independents | EffectiveTypes.Categories, allowNamePatternMatch, allowAlternativeName);

            this.TagType = TagType.Code;
            this.EffectiveType = EffectiveType.CategoryValue;
            this.AllowedTagTypes = TagTypes.Codes;
            this.AllowedEffectiveTypes = EffectiveTypes.CategoryValues;
            this.AllowNamePatternMatch = allowNamePatternMatch;
            this.AllowAlternativeName = allowAlternativeName;
            this.Session = session;
            this.RequestedTagName = categoryValueName;
        }

        public void Resolve()
        {

            // The accept-all filter applies to this helper's own matches. Only the nested category
            // resolution supplies a stricter filter.
            this.Resolve(tag => true);
        }
        private void Resolve(Func<Tag, bool> filter)
        {
            if (CategoryHelper != null)
            {
                // An existing category is always accepted. A smart tag, or one with outgoing
                // quotations in the ambient transaction, is rejected, so that tag is not turned
                // into a category.
                CategoryHelper.Resolve(tag =>
                {
                    if (tag.EffectiveType == EffectiveType.Category)
                        return true;
                    else if (tag.IsSmart)
                        return false;
                    else if (tag.GetOutgoingQuotations(TransactionManager.AmbientTransaction).Any())
                        return false;
                    else
                        return true;
                });

                // When the category already exists as a tag, it becomes the value's parent. A tag
                // that is still a plain code has no category scope, so an empty-scope rule is
                // used; a real category scopes the value lookup to itself.
                if (CategoryHelper.ExistingTag != null)
                {
                    this.Parent = CategoryHelper.ExistingTag;


                    if (CategoryHelper.ExistingTag.EffectiveType == EffectiveType.Code)
                        this.NamingRuleCodeOrValue = TagNamingRule.WithEmptyScope();
                    else
                        this.NamingRuleCodeOrValue = TagNamingRule.WithCategoryScope(CategoryHelper.ExistingTag);

                    this.NamingRuleCodeOrValue.Name = this.RequestedTagName;
                }
                else if (CategoryHelper.AlternativeTag != null)
                {
                    this.Parent = CategoryHelper.AlternativeTag;

                    if (CategoryHelper.AlternativeTag.EffectiveType == EffectiveType.Code)
                        this.NamingRuleCodeOrValue = TagNamingRule.WithEmptyScope();
                    else
                        this.NamingRuleCodeOrValue = TagNamingRule.WithCategoryScope(CategoryHelper.AlternativeTag);

                    this.NamingRuleCodeOrValue.Name = this.RequestedTagName;
                }
                else if (CategoryHelper.EffectiveTagName != null)
                {
                    this.Parent = null;
                    this.NamingRuleCodeOrValue = TagNamingRule.WithEmptyScope();
                    this.NamingRuleCodeOrValue.Name = this.RequestedTagName;
                }

                else
                {
                    this.Parent = null;
                    this.NamingRuleCodeOrValue = null;
                    this.EffectiveTagName = null;
                    this.ExistingTag = null;
                    this.AlternativeTag = null;
                    this.ConflictingTag = CategoryHelper.ConflictingTag;
                    this.IsResolved = true;
                    return;
                }
            }

            // The lambda writes here for each rule it tries, so afterwards this holds the result
            // of the last rule attempted.
            Tag existing = null;

            this.TryNamingRule(namingRule =>
            {
                existing = namingRule.GetExistingEntitiesFunction().OfType<Tag>().FirstOrDefault(tag => namingRule.MatchesName(tag));
                return (existing != null);
            }, out var namingRule);


            // No tag has the name, so it is free. namingRule is then the primary rule, or the
            // folder rule when no primary rule exists, and it supplies the conforming name.
            if (existing == null)
            {
                this.ExistingTag = null;
                this.AlternativeTag = null;
                this.ConflictingTag = null;
                this.EffectiveTagName = namingRule.ConformingName;
                this.IsResolved = true;

            }
            else if (this.AllowedTagTypes.Contains(existing.TagType) && this.AllowedEffectiveTypes.Contains(existing.EffectiveType) && filter(existing))
            {
                this.ExistingTag = existing;

                this.AlternativeTag = null;
                this.ConflictingTag = null;
                this.EffectiveTagName = existing.LocalName;
            }
            else
            {
                if (this.AllowNamePatternMatch)
                {
                    // Pairs each candidate with the sequence number parsed from its name.
                    var matchingTags = new List<(Tag, int)>();
                    this.TryNamingRule(namingRule =>
                    {
                        // Cleared on each call, because the lambda runs again for the folder rule
                        // when the primary rule yields no candidates.
                        matchingTags.Clear();
                        foreach (var tag in namingRule.GetExistingEntitiesFunction().OfType<Tag>().OrderBy(tag => tag.LocalName))
                        {
                            if (namingRule.IsNameWithSequencePattern(tag.LocalName, out var seq))
                            {
                                if (this.AllowedTagTypes.Contains(tag.TagType) && this.AllowedEffectiveTypes.Contains(tag.EffectiveType) && filter(tag))
                                    matchingTags.Add((tag, seq));
                            }

                        }

                        return (matchingTags.Count > 0);
                    }, out namingRule);

                    if (matchingTags.Count > 0)
                    {
                        // The lowest sequence wins. For example, candidates with sequence numbers
                        // 3 and 1 give the tag numbered 1, and the blocking exact match is
                        // recorded as the conflict.
                        matchingTags.Sort((a, b) => a.Item2.CompareTo(b.Item2));

                        this.ExistingTag = null;
                        this.AlternativeTag = matchingTags.First().Item1;
                        this.ConflictingTag = existing;
                        this.EffectiveTagName = this.AlternativeTag.LocalName;
                        this.IsResolved = true;
                        return;
                    }
                }

                if (this.AllowAlternativeName)
                {
                    this.TryNamingRule(namingRule =>
                    {
                        // EnsureNameToBeUnique gives a free name or null. If both rules return
                        // null, EffectiveTagName stays null and no tag will be created.
                        return ((this.EffectiveTagName = namingRule.EnsureNameToBeUnique()) != null);
                    }, out namingRule);

                    this.ExistingTag = null;
                    this.AlternativeTag = null;
                    this.ConflictingTag = null;
                    this.IsResolved = true;
                }
                else
                {
                    this.EffectiveTagName = null;
                    this.ExistingTag = null;
                    this.AlternativeTag = null;
                    this.ConflictingTag = existing;
                    this.IsResolved = true;
                }
            }


        }

        /// <summary>
        /// Runs the action with the primary rule and then with the folder rule, stopping at the
        /// first that returns true. When neither succeeds, the out value falls back to the primary
        /// rule, or to the folder rule when there is no primary rule.
        /// </summary>
        private void TryNamingRule(Func<TagNamingRule, bool> action, out TagNamingRule effectiveNamingRule)
        {
            if (this.NamingRuleCodeOrValue != null && action(this.NamingRuleCodeOrValue))
            {
                effectiveNamingRule = this.NamingRuleCodeOrValue;
            }
            else if (this.NamingRuleFolder != null && action(this.NamingRuleFolder))
            {
                effectiveNamingRule = this.NamingRuleFolder;
            }
            else
            {
                effectiveNamingRule = this.NamingRuleCodeOrValue ?? this.NamingRuleFolder;
            }
        }


        public Tag GetOrCreateTag(User author = null, User owner = null)
        {
            // Discards the created flag.
            return this.GetOrCreateTag(author, owner, out _);
        }

        public Tag GetOrCreateTagWithInheritedColor(User author, User owner, out bool wasCreated)
        {
            var tag = this.GetOrCreateTag(author, owner, out wasCreated);
            // Only a newly created tag without its own color takes the parent's color. Returned
            // existing tags keep their colors.
            if (wasCreated && tag != null && tag.ColorDefinition == null)
                tag.ColorDefinition = tag.Parent?.ColorDefinition;

            return tag;
        }

        public Tag GetOrCreateTag(User author, User owner, out bool wasCreated)
        {
            // A category-value helper resolves again on every call, so the value lookup sees the
            // current state of its category, for example a category created by an earlier call.
            if (!this.IsResolved || this.CategoryHelper != null)
                this.Resolve();

            if (this.CategoryHelper != null)
            {
                // Gets or creates the category first, so a newly created category can become the
                // value's parent. A category found as a plain code is promoted to the category's
                // effective type.
                this.Parent = this.CategoryHelper.GetOrCreateTag(author, owner);
                if (this.Parent != null && this.Parent.EffectiveType != this.CategoryHelper.EffectiveType)
                    this.Parent.ChangeEffectiveType(this.CategoryHelper.EffectiveType);
            }

            wasCreated = false;
            // Precedence is the exact match, then the pattern alternative, then creation under the
            // effective name. wasCreated becomes true only on the creation path.
            if (this.ExistingTag != null)
                return this.ExistingTag;


            if (this.AlternativeTag != null)
                return this.AlternativeTag;

            // A null name covers both conflicts and failed unique-name generation; in these cases
            // nothing is created.
            if (this.EffectiveTagName == null)
                return null;

            wasCreated = true;
            // When author or owner is null, the session's current user is used.
            var newTag = Tag.CreateTag(this.Session.Project, this.EffectiveTagName, author ?? this.Session.CurrentUser, owner ?? this.Session.CurrentUser, this.TagType, this.Parent, this.EffectiveType);

            if (this.Folder != null)
                newTag.Folder = this.Folder;

            return newTag;
        }

        /// <summary>
        /// Every successful outcome sets EffectiveTagName, so it reports whether GetOrCreateTag
        /// would return a tag. Unlike GetOrCreateTag, it does not resolve again once the helper is
        /// resolved.
        /// </summary>
        public bool WillGetOrCreateTag()
        {
            if (!this.IsResolved)
                this.Resolve();

            return this.EffectiveTagName != null;
        }


        /// <summary>
        /// Compares names using the primary rule, or the folder rule when there is no primary rule.
        /// The result is false when neither rule exists, as for a category-value helper before
        /// Resolve.
        /// </summary>
        public bool IsSameName(string name)
        {
            var rule = this.NamingRuleCodeOrValue;
            if (rule != null)
                return rule.IsSameName(name);

            rule = this.NamingRuleFolder;
            if (rule != null)
                return rule.IsSameName(name);

            return false;
        }

    }

}

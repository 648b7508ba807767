/*
 * Turns imported codebook nodes (CodeModel) into project tags and tag folders. Each Consolidate
 * method creates a tag or folder for a node only once and stores it back on the node (Tag,
 * SurrogateTag, AdHocTag, FolderEntity). Ancestors are consolidated first, by recursion up the
 * node's parent chain, so parent tags and containing folders exist before their children.
 * TagLinkHelper decides whether a tag type may code quotations, join a group or take a memo link,
 * by looking up a LinkRule between link kind keys. The two linkable item classes only supply those
 * kind keys and entity types; they return no entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags.QdcCodebook
{
	public class ImportCodebookHelper
	{
		public ProjectSession ProjectSession { get; }
		public Project Project => ProjectSession?.Project;
		public User CurrentUser => ProjectSession?.CurrentUser;
		public EntityNameValidator NameValidator { get; }
		public WorkUnit WorkUnit { get; }

		/// <summary>
		/// NameValidator falls back to a validator for the session's project. The work unit is
		/// stored without a null check and is only handed on when comments are added.
		/// </summary>
		public ImportCodebookHelper(ProjectSession projectSession, EntityNameValidator nameValidator, WorkUnit wu)
		{
			Contract.RequiresNotNull(projectSession, nameof(projectSession));
			ProjectSession = projectSession;
			NameValidator = nameValidator ?? new EntityNameValidator(projectSession.Project);
			WorkUnit = wu;
		}

		/// <summary>
		/// One rule helper is shared by every instance and by the static predicates.
		/// </summary>
		private static TagLinkHelper LinkHelper = new();

		public static bool TagMayBeLinkedWithMemo(EffectiveType effectiveTagType)
		{
			return LinkHelper.MayLinkMemoToTypeOfTag(effectiveTagType);
		}

		/// <summary>
		/// Folders never qualify. A node that already has a tag is judged by that tag's effective
		/// type. Otherwise abstract nodes and nodes without a code type are rejected before the
		/// rule lookup.
		/// </summary>
		public static bool TagMayBeAddedToAGroup(CodeModel codeModel)
		{
			if (codeModel == null)
				return false;

			if (codeModel.IsFolder)
				return false;

			if (codeModel.Tag is not null)
				return LinkHelper.MayAddTagOfTypeToAGroup(codeModel.Tag.EffectiveType);

			if (codeModel.IsAbstract || !codeModel.CodeType.HasValue)
				return false;

			return LinkHelper.MayAddTagOfTypeToAGroup(codeModel.CodeType.Value);
		}

		public IEnumerable<Tag> GetTagsToBeAddedToAGroup(IEnumerable<CodeModel> codeModels)
		{
			// This is a deferred query, so it is evaluated twice: once in the loop and again in
			// the return, after consolidation, when TagMayBeAddedToAGroup can decide through
			// codeModel.Tag.
			var allTaggableCodeNames = codeModels.Where(cm => TagMayBeAddedToAGroup(cm));

			// First, create all those that are not yet consolidated
			foreach (var code in allTaggableCodeNames)
			{
				ConsolidateCode(code);
			}

			// The result is lazy as well; the group tags of each node are gathered only when the
			// caller enumerates it.
			return allTaggableCodeNames
				.SelectMany(cm => GetExistingTagsToBeAddedToGroupFor(cm));
		}

		/// <summary>
		/// A code type that may code quotations gets its regular tag. Otherwise a concrete node
		/// gets an ad-hoc value tag and an abstract node gets a surrogate tag. A null CodeType
		/// counts as not codable, so an abstract category falls through to the surrogate.
		/// </summary>
		public Tag ConsolidateCodeForCoding(CodeModel codeModel)
		{
			if (LinkHelper.MayCodeWithTypeOfTag(codeModel.CodeType))
				return ConsolidateCode(codeModel);
			if (!codeModel.IsAbstract)
				return ConsolidateAdHocTagOn(codeModel);
			return ConsolidateSurrogateTagOn(codeModel);
		}

		public Tag ConsolidateCodeForGeneralPurpose(CodeModel codeModel)
		{
			return ConsolidateCode(codeModel, allowFallbackTag: true);
		}

		private Tag ConsolidateSurrogateTagOn(CodeModel codeModel)
		{
			// Only categorie nodef (not values) need a surrogate tag
			// because all other ones including value nodes are created as Ad-Hoc tag based on their name

			if (codeModel.SurrogateTag is not null)
				return codeModel.SurrogateTag;

			if (!codeModel.IsAbstract || !codeModel.IsCategory)
				return null;

			// The tag is named by the hierarchical name up to the first concrete ancestor and gets
			// a fresh id, unlike ConsolidateCode, which reuses the node id. It is typed
			// CategoryValue and placed under the nearest concrete ancestor's tag.
			var tagTypeAttendingAsName = codeModel.HierarchicalNameUpToFirstNonAbstractParent;
			var effectiveType = EffectiveType.CategoryValue;
			var id = Guid.NewGuid();
			var parent = ConsolidateParent(codeModel);

			var tag = CreatTagFor(codeModel, parent, tagTypeAttendingAsName, id, effectiveType);
			codeModel.SurrogateTag = tag;
			return tag;
		}

		private Tag ConsolidateAdHocTagOn(CodeModel codeModel)
		{
			// Only (non abstract supplier) categories need ad-hoc tags

			if (codeModel.AdHocTag is not null)
				return codeModel.AdHocTag;

			if (codeModel.IsAbstract || !codeModel.IsCategory)
				return null;

			// The category's own tag becomes the parent of the value; without that tag no ad-hoc
			// value is created.
			var supplier = ConsolidateCode(codeModel);
			if (supplier is null)
				return null;

			var tagTypeAttendingAsName = "miscellaneous".NlsNeutral();
			var effectiveType = EffectiveType.CategoryValue;
			var id = Guid.NewGuid();

			// Note: This is different from the standard Ad-Hoc tags that are not Values
			// Here, the actual description moves to the Comment(!) and the RelatedTo is forcefully changed to the parent category
			// This behavior is based on project QTDX-140 

			// Create a non-standard Ad-hoc tag
			var tag = CreatTagFor(codeModel, supplier, tagTypeAttendingAsName, id, effectiveType);
			codeModel.AdHocTag = tag;
			return tag;
		}

		private Tag CreatTagFor(CodeModel codeModel, Tag parent, string codeName, Guid tagId, EffectiveType effectiveTagType, bool skipAddComment = false)
		{
			// The validator may alter the requested name depending on parent and type, so the
			// stored name can differ from codeName.
			codeName = NameValidator.ValidateCodeName(codeName, parent, effectiveTagType);

			Tag tag = Tag.Recreate(tagId, codeName, TagType.Standard, CurrentUser, parent, effectiveTagType, null);

			tag.RecordCreation(CurrentUser);
			// The tag is added to the project before its color and comment are attached.
			Project.AddTag(tag);

			// Add color definition if code has one
			if (codeModel.HasColorDefinition)
			{
				var color = ImportCodebookAction.GetColorValue(codeModel);
				var colorDefinition = CodeImportHelper.GetOrCreateColorDefinition(Project, CurrentUser, color);
				tag.ColorDefinition = colorDefinition;
			}

			if(!skipAddComment)
			{
				// Add comment if not already used for something else
				ImportCodebookAction.AddComment(ProjectSession, WorkUnit, tag, codeModel.Description);
			}

			return tag;
		}

		/// <summary>
		/// Returns the node's RelatedTag when one is set. Abstract nodes get a tag only with
		/// allowFallbackTag, and then it is a surrogate. Concrete nodes without a CodeType get
		/// null.
		/// </summary>
		public Tag ConsolidateCode(CodeModel codeModel, bool skipAddComment = false, bool allowFallbackTag = false)
		{
			if (codeModel.RelatedTag is not null)
				return codeModel.RelatedTag;

			if (codeModel.IsAbstract)
			{
				// try to use fallback surrogate tag
				if (allowFallbackTag)
					return ConsolidateSurrogateTagOn(codeModel);
			
				// Only non abstract codes have a related tag
				return null;
			}

			if (!codeModel.CodeType.HasValue)
				return null;

			// The id is validated before it is read as the tag id below.
			codeModel.ValidateId();

			var effectiveType = codeModel.CodeType.Value;
			var tagTypeAttendingAsName = codeModel.HierarchicalNameUpToFirstNonAbstractParent;
			var id = codeModel.Id;
			// For a chain Root > Folder > Abstract > node, the parent tag is Root's tag, created
			// first if needed; with no concrete ancestor the parent is null.
			var parent = ConsolidateParent(codeModel);

			var tag = CreatTagFor(codeModel, parent, tagTypeAttendingAsName, id, effectiveType);

			// Stored on the node, where TagMayBeAddedToAGroup reads it.
			codeModel.Tag = tag;

			// establish parent-child relation after tag is transferred into the project to work
			if (!tag.RepresentKindOfValue())
				tag.Folder = FindContainingFolder(codeModel);

			return tag;
		}

		private Tag ConsolidateParent(CodeModel codeModel)
		{
			if (codeModel.Parent is null)
				return null;

			if (codeModel.Parent.IsFolder)
				return ConsolidateParent(codeModel.Parent);

			if (codeModel.Parent.IsAbstract)
				return ConsolidateParent(codeModel.Parent);

			return ConsolidateCode(codeModel.Parent);
		}

		/// <summary>
		/// Walks up to the nearest folder ancestor and consolidates it. A node with no folder
		/// ancestor lands in the project's TagFolder.
		/// </summary>
		private Folder FindContainingFolder(CodeModel codeModel)
		{
			if (codeModel.Parent is null)
				return Project.TagFolder;
			if (codeModel.Parent.IsFolder)
				return ConsolidateFolder(codeModel.Parent);

			return FindContainingFolder(codeModel.Parent);
		}

		/// <summary>
		/// The containing folder is resolved first, so outer folders are created and added before
		/// inner ones. The new folder reuses the node id.
		/// </summary>
		public Folder ConsolidateFolder(CodeModel codeModel)
		{
			if (codeModel.FolderEntity is not null)
				return codeModel.FolderEntity;

			codeModel.ValidateId();

			Folder containingFolder = FindContainingFolder(codeModel);
			Folder folder = new(InstantiationReason.Recreate, codeModel.Id, codeModel.Name, CurrentUser, CurrentUser);
			folder.ContentType = EntityType.TagFolder;
			folder.Folder = containingFolder;
			Project.AddFolder(folder);
			codeModel.FolderEntity = folder;
			return folder;
		}

		private IEnumerable<Tag> GetExistingTagsToBeAddedToGroupFor(CodeModel codeModel)
		{
			return codeModel.TagsToBeAddedToGroupForThisCode();
		}
	}

	class TagLinkHelper
	{
		Dictionary<EffectiveType, LinkableItem> CodeProxyItems = new();
		LinkKindKey CodeGroupLinkKind = new TypeBasedLinkKindKey(typeof(CoreModel.Groups.TagGroup));
		LinkKindKey MemoLinkKind = new TypeBasedLinkKindKey(typeof(Memo));
		LinkKindKey QuotationLinkKind = new TypeBasedLinkKindKey(typeof(Quotation));

		public TagLinkHelper()
		{
			EffectiveType[] relevantTagTypes = { EffectiveType.Category, EffectiveType.CategoryValue, EffectiveType.Concept, EffectiveType.Variable, EffectiveType.VariableValue };
			foreach (var tagType in relevantTagTypes)
			{
				CodeProxyItems[tagType] = new TagCandidateLinkableItem(tagType);
			}
		}

		/// <summary>
		/// Tags of a type may join a group when a rule from the tag kind to TagGroup exists and
		/// supports linking. A type without a kind key passes null to the lookup.
		/// </summary>
		public bool MayAddTagOfTypeToAGroup(EffectiveType effectiveTagType)
		{
			var rule = LinkRule.GetLinkRuleOrNull(
					 TagCandidateLinkableItem.GetLinkKindKey(effectiveTagType),
					 CodeGroupLinkKind, true);

			return rule is not null && rule.IsLinkingBasicallySupported;
		}

		/// <summary>
		/// The rule is looked up in the memo-to-tag direction, the reverse of the group check.
		/// </summary>
		public bool MayLinkMemoToTypeOfTag(EffectiveType effectiveTagType)
		{
			var rule = LinkRule.GetLinkRuleOrNull(
						MemoLinkKind,
						TagCandidateLinkableItem.GetLinkKindKey(effectiveTagType), true);

			return rule is not null && rule.IsLinkingBasicallySupported;
		}

		public bool MayCodeWithTag(Tag candidate)
		{
			if (candidate is null)
				return false;

			return MayCodeWithTypeOfTag(candidate.EffectiveType);
		}

		/// <summary>
		/// Coding means linking the tag kind to Quotation; a missing type is never codable.
		/// </summary>
		public bool MayCodeWithTypeOfTag(EffectiveType? effectiveTagType)
		{
			if (!effectiveTagType.HasValue)
				return false;

			var rule = LinkRule.GetLinkRuleOrNull(
						TagCandidateLinkableItem.GetLinkKindKey(effectiveTagType.Value),
						QuotationLinkKind,
						true);

			return rule is not null && rule.IsLinkingBasicallySupported;
		}
	}

	/// <summary>
	/// Link end that represents tag groups only by kind key and entity type; both entity accessors
	/// return null.
	/// </summary>
	class TagGroupCandidateLinkableItem : LinkableItem
	{
		public TagGroupCandidateLinkableItem()
			: base(new TypeBasedLinkKindKey(typeof(CoreModel.Groups.TagGroup)),
				  null)
		{ }

		public override string DisplayName => string.Empty;

		public override EffectiveType? TagEffectiveType => null;

		public override Type GetEntityType()
		{
			return typeof(CoreModel.Groups.TagGroup);
		}

		public override Entity GetExistingEntity()
		{
			return null;
		}

		public override Entity GetOrCreateEntity()
		{
			return null;
		}
	}

	class TagCandidateLinkableItem : LinkableItem
	{
		/// <summary>
		/// Maps each tag effective type to its kind key. Concept uses the Independent key, and any
		/// type not listed yields null.
		/// </summary>
		public static LinkKindKey GetLinkKindKey(EffectiveType effectiveType)
		{
			switch (effectiveType)
			{
				case EffectiveType.Concept:
					return CodeTypeLinkKindKey.Independent;
				case EffectiveType.Category:
					return CodeTypeLinkKindKey.Category;
				case EffectiveType.CategoryValue:
					return CodeTypeLinkKindKey.CategoryValue;
				case EffectiveType.Variable:
					return CodeTypeLinkKindKey.Variable;
				case EffectiveType.VariableValue:
					return CodeTypeLinkKindKey.VariableValue;
			}
			return null;
		}

		EffectiveType EffectiveTagType { get; }

		/// <summary>
		/// The base class receives the kind key derived from the type, which is null for unlisted
		/// types.
		/// </summary>
		public TagCandidateLinkableItem(EffectiveType effectiveType)
			: base( GetLinkKindKey(effectiveType),
				  null)
		{
			EffectiveTagType = effectiveType;
		}

		public override string DisplayName => string.Empty;

		public override EffectiveType? TagEffectiveType => EffectiveTagType;

		public override Type GetEntityType()
		{
			return typeof(Tag);
		}

		public override Entity GetExistingEntity()
		{
			return null;
		}

		public override Entity GetOrCreateEntity()
		{
			return null;
		}
	}
}

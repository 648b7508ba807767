/*
 * Merges an import project session into a master project session inside a transaction.
 * InternalExecute runs one step per kind of entity in a fixed order and collects a MergeResult per
 * MergeEntityType. Later steps resolve imported references through import-to-master maps, which
 * the lookup helpers below read, so users and color definitions run first and links run last.
 * MergeEntity matches imported entities to master ones by Id and hands each to an add, update or
 * add-deleted callback. The property helpers copy names, owners, colors and comments, and record
 * each change as a conflict detail under the chosen ResolveType.
 */
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using System.Collections.Generic;
using System.Linq;
using Formatting = System.Xml.Formatting;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge
{

	public partial class MergeProjectAction : ApplicationBusinessAction<Dictionary<MergeEntityType, MergeResult>, NoExecuteParameters>
	{
		private ProjectSession MasterSession;
		private Project MasterProject;
		private ProjectSession ImportSession;
		private Project ImportProject;
		/// <summary>
		/// Chosen resolution strategy; IsOverride tests it, and it is passed into every conflict
		/// property that is recorded.
		/// </summary>
		private ResolveType Resolve;

		private Dictionary<User, User> AddedOrMergedUsers;
		private Dictionary<ColorDefinition, ColorDefinition> AddedOrMergedColorDefinitions;
		private Dictionary<MergeEntityType, MergeResult> MergeSummary;
		/// <summary>
		/// Imported documents mapped to master documents; GetEntityForEditedDocument reads this
		/// together with AddedQuotationForEditedDocuments.
		/// </summary>
		private Dictionary<Document, Document> AddedEditedDocuments;
		/// <summary>
		/// Imported memos mapped to master memos; GetEntityForEditedMemo reads this together with
		/// AddedQuotationForEditedMemos.
		/// </summary>
		private Dictionary<Memo, Memo> AddedEditedMemos;
		private Dictionary<Quotation, Quotation> AddedQuotationForEditedDocuments;
		private Dictionary<Quotation, Quotation> AddedQuotationForEditedMemos;
		private readonly MergeResultHelper Helper;

		public Common.Async.IWorkClient Client { get; set; }

		private Core.WorkUnit WorkUnit;
		private readonly MergeCompareHelper CompareHelper;
		/// <summary>
		/// Set by the constructor, either passed in or derived from the master project's
		/// IntercoderReliability flag.
		/// </summary>
		private readonly bool ForeInterCoderReliability;

		/// <summary>
		/// Derives the icr argument by testing the IntercoderReliability bit of the master
		/// project's flags, so a master project with that bit set merges in that mode.
		/// </summary>
		public MergeProjectAction(ProjectSession master, ProjectSession import, ResolveType resolve, Core.WorkUnit wu) : this(master, import, resolve, wu, (master.Project.ProjectFlags & CoreModel.Project.ProjectFlagsEnum.IntercoderReliability) != 0) { }

		public MergeProjectAction(ProjectSession master, ProjectSession import, ResolveType resolve, Core.WorkUnit wu, bool icr) : base(master.ApplicationSession)
		{
			WorkUnit = wu;
			MasterSession = master;
			MasterProject = master.Project;
			ImportSession = import;
			ImportProject = ImportSession.Project;
			Resolve = resolve;
			ForeInterCoderReliability = icr;
			Helper = new MergeResultHelper();
			CompareHelper = new MergeCompareHelper();
		}

		/// <summary>
		/// The merge must run inside a transaction; RenameTag relies on this when it executes with
		/// WorkUnit.FromAmbientTransaction().
		/// </summary>
		protected override BusinessAction.TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

		#region Id Mapping

		private Dictionary<User, User> UserMap;

		private Dictionary<ColorDefinition, ColorDefinition> ColorMap;

		private Dictionary<RelationType, RelationType> RelationTypeMap;

		private Dictionary<MemoType, MemoType> MemoTypeMap;

		private Dictionary<Document, Document> DocumentMap;
		/// <summary>
		/// Keyed by the import medium's Id rather than by the medium object; RegisterMappedMedium
		/// and GetMappedMedium both use Id.
		/// </summary>
		private Dictionary<Guid, Medium> MediumMap = new Dictionary<Guid, Medium>();

		private Dictionary<NetworkView, NetworkView> NetworkViewMap;

		private Dictionary<Quotation, Quotation> QuotationMap;

		private Dictionary<Folder, Folder> FolderMap;

		private Dictionary<Group, Group> GroupMap;

		private Dictionary<Memo, Memo> MemoMap;

		/// <summary>
		/// Keyed by the import entity's Id; GetEntity checks it only after TagsWithTypeChange.
		/// </summary>
		private Dictionary<Guid, Entity> EntityMap = new Dictionary<Guid, Entity>();

		private List<NetworkViewNode> NewNetworkNodesAdded = new List<NetworkViewNode>();
		private List<Tag> DeferredTags;
		/// <summary>
		/// Checked first by GetEntity, so a code whose type changed resolves to its replacement
		/// before any Id lookup.
		/// </summary>
		private Dictionary<Entity, Entity> TagsWithTypeChange;
		private Dictionary<Tag, Tag> TagMap;

		protected override Dictionary<MergeEntityType, MergeResult> InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			// Acting is suspended for the whole merge and resumed when the using scope is
			// disposed, including when a step throws.
			using (MasterSession.SuspendActing())
			{
				if (executeParameters.WorkUnit != null)
				{
					// The sanity check is only requested when the caller supplies a work unit.
					executeParameters.WorkUnit.RequestedSanityCheck = Core.WorkUnit.SanityCheck.IncompleteWork;
				}
				// A fresh summary for each run; MergeEntity stores one MergeResult per entity type
				// here, replacing any earlier result for that type.
				MergeSummary = new Dictionary<MergeEntityType, MergeResult>();

				SetStatus(UiStrings.Global__Users);
				// Users come first because GetUser, which later steps call, falls back to the
				// current user for any import user that is not mapped.
				MergeUsers();

				SetStatus(UiStrings.Global__Color_definitions);
				MergeColorDefinitions();
				UpdateColorDefinitions();
				// Comments are updated only after color definitions, and IsOverride decides
				// whether an imported comment may replace an existing one.
				UpdateComments(IsOverride);

				SetStatus(UiStrings.Global__Memo_Types);
				MergeMemoTypes();

				SetStatus(UiStrings.Global__Relations);
				// Relation types must be merged before links, because GetRelationType throws for a
				// relation type that is not mapped.
				MergeRelationTypes();

				SetStatus(UiStrings.Global__Folders);
				MergeFolders();

				SetStatus(UiStrings.Global__Documents);
				MergeDocuments();

				SetStatus(UiStrings.Global__Codes);
				MergeTags();

				SetStatus(UiStrings.Global__Memos);
				MergeMemos();

				SetStatus(UiStrings.Global__Quotations);
				MergeQuotations();

				SetStatus(UiStrings.Global__Networks);
				MergeNetworkViews();

				SetStatus(UiStrings.Global__Stop_and_Go_Lists);
				MergeWordLists();

				SetStatus(UiStrings.Global__Groups);
				MergeGroups();

				SetStatus(UiStrings.Global__Network_Nodes);
				// Network nodes are merged after network views and groups, because GetNetworkView
				// throws for a view that is not mapped.
				MergeNetworkNodes();

				// These four passes read the AddedEdited and AddedQuotationFor maps and must
				// finish before MergeLinks.
				AddEditedDocumentsToRelatedElements();
				AddEditedQuotationsOfDocumentsToRelatedElements();
				AddEditedMemosToRelatedElements();
				AddEditedQuotationsOfMemosToRelatedElements();

				SetStatus(UiStrings.Global__Links);
				MergeLinks();

				CheckMissingWordLists();
				MergeProjectProperties();
				// Resets the type-change map to empty before the summary is returned.
				TagsWithTypeChange = new Dictionary<Entity, Entity>();
				return MergeSummary;
			}
		}

		/// <summary>
		/// Falls back to the master session's current user instead of returning null, so owners and
		/// authors are never left unset by an unmapped import user.
		/// </summary>
		private User GetUser(User import)
		{
			User mappedUser = null;
			if (UserMap.TryGetValue(import, out mappedUser))
			{
				return mappedUser;
			}
			return MasterSession.CurrentUser;
		}

		/// <summary>
		/// Returns null when the import color definition is not mapped; callers must handle that.
		/// </summary>
		private ColorDefinition GetColorDefinition(ColorDefinition import)
		{

			ColorDefinition mappedValue = null;
			ColorMap.TryGetValue(import, out mappedValue);

			return mappedValue;
		}

		/// <summary>
		/// Throws rather than returning null, so every relation type an import item uses must have
		/// been mapped before this is called.
		/// </summary>
		private RelationType GetRelationType(RelationType import)
		{
			RelationType mappedRelation = null;
			if (!RelationTypeMap.TryGetValue(import, out mappedRelation))
			{
				throw new Exception("RelationType is not mapped");
			}
			return mappedRelation;
		}

		private MemoType GetMemoType(MemoType import)
		{
			MemoType mappedMemoType = null;
			if (!MemoTypeMap.TryGetValue(import, out mappedMemoType))
			{
				throw new Exception("MemoType is not mapped");
			}
			return mappedMemoType;
		}

		/// <summary>
		/// Returns null for an unmapped document, the same as GetMemo does for memos.
		/// </summary>
		private Document GetDocument(Document import)
		{
			Document mappedDocument = null;
			if (DocumentMap.TryGetValue(import, out mappedDocument))
			{
				return mappedDocument;
			}
			return null;
		}

		private Memo GetMemo(Memo import)
		{
			Memo mappedMemo = null;
			if (MemoMap.TryGetValue(import, out mappedMemo))
			{
				return mappedMemo;
			}
			return null;
		}

		private Medium GetMappedMedium(Medium importMedium)
		{
			// A null medium and an Id with no registered master medium both give null.
			if (importMedium == null || !MediumMap.ContainsKey(importMedium.Id))
			{
				return null;
			}
			return MediumMap[importMedium.Id];
		}

		private Medium GetMappedMedium(IMediaClient importMediaClient)
		{
			return GetMappedMedium(importMediaClient?.Medium);
		}

		private void RegisterMappedMedium(IMediaClient importMediaClient, Medium medium)
		{
			// Nothing is registered when the import client or its medium is null.
			if (importMediaClient?.Medium == null)
			{
				return;
			}
			MediumMap[importMediaClient.Medium.Id] = medium;
		}

		private NetworkView GetNetworkView(NetworkView import)
		{
			NetworkView mappedNetworkView = null;
			if (!NetworkViewMap.TryGetValue(import, out mappedNetworkView))
			{
				throw new Exception("Network View is not mapped");
			}
			return mappedNetworkView;
		}

		/// <summary>
		/// Looks up in three stages: the type-change replacements, then EntityMap by Id, then, for
		/// codes only, a master tag with the same Id. It returns null if all three miss.
		/// TagsWithTypeChange must be non-null before this is called.
		/// </summary>
		private Entity GetEntity(Entity import)
		{
			Entity mappedEntity = null;
			if (TagsWithTypeChange.ContainsKey(import))
			{
				return TagsWithTypeChange[import];
			}

			if (EntityMap.TryGetValue(import.Id, out mappedEntity))
			{
				return mappedEntity;
			}

			if (import is Tag importTag)
			{
				var tag = MasterProject.Tags.FirstOrDefault(t => t.Id == importTag.Id);
				if (tag != null)
				{
					return tag;
				}
			}

			return null;
		}

		private Entity GetEntityForEditedDocument(Entity import)
		{
			// Quotations are checked before documents; any other entity type gives null.
			if (import is Quotation qImport && AddedQuotationForEditedDocuments.ContainsKey(qImport))
			{
				return AddedQuotationForEditedDocuments[qImport];
			}

			if (import is Document dImport && AddedEditedDocuments.ContainsKey(dImport))
			{
				return AddedEditedDocuments[dImport];
			}

			return null;
		}

		private Entity GetEntityForEditedMemo(Entity import)
		{
			if (import is Quotation qImport && AddedQuotationForEditedMemos.ContainsKey(qImport))
			{
				return AddedQuotationForEditedMemos[qImport];
			}

			if (import is Memo mImport && AddedEditedMemos.ContainsKey(mImport))
			{
				return AddedEditedMemos[mImport];
			}

			return null;
		}

		#endregion Id Mapping

		private bool IsOverride => Resolve == ResolveType.Override;

		/// <summary>
		/// Example: an import location with a null master location gives true; two locations for
		/// which LocationEquals holds give false; a null import location always gives false.
		/// </summary>
		private bool NeedToCopyLocation(Quotation import, Quotation master)
		{
			var importLocation = import.Location;
			var masterLocation = master.Location;

			if (importLocation == null)
			{
				return false;
			}
			if (masterLocation == null)
			{
				return true;
			}

			return !importLocation.LocationEquals(masterLocation);
		}

		/// <summary>
		/// Parents are compared by Id, not by reference. Both null means no difference, and exactly
		/// one null means a difference.
		/// </summary>
		private bool IsParentDifferent(Tag master, Tag import)
		{
			if (master.Parent == null && import.Parent == null)
			{
				return false;
			}
			if ((master.Parent == null && import.Parent != null) || (master.Parent != null && import.Parent == null))
			{
				return true;
			}
			return master.Parent.Id != import.Parent.Id;
		}

		private bool DocumentNumberIsUsed(Document import)
		{
			// Only the Number property is compared, so a master document with a different Id but
			// the same number counts as used.
			return MasterProject.Documents.FirstOrDefault(d => d.Number == import.Number) != null;
		}

		private void MergeEntity(MergeEntityType entityType, IEnumerable<Entity> importList, IEnumerable<Entity> masterList, Action<Entity> addAction, Action<Entity, Entity, MergeResult> updateAction, Action<Entity, Entity, MergeResult> addDeletedAction, Action<MergeResult> updateElementCountAction)
		{
			// Both lists are counted up front for the result totals, and the result is stored in
			// the summary before any item is processed.
			var result = new MergeResult(entityType, importList.Count(), masterList.Count());
			MergeSummary[entityType] = result;

			foreach (var import in importList)
			{
				// Matching is by Id, with a linear search of the master list for each import item.
				var master = masterList.FirstOrDefault(u => u.Id == import.Id);

				if (master == null)
				{
					// An import with no master match is added only if nothing is cached for it; a
					// cached Entity goes to the add-deleted callback, and a cached object that is
					// not an Entity is skipped.
					var cached = GetCachedObject(import);
					if (cached == null)
					{
						addAction(import);
						result.AddDetail(new MergeResultDetail(import, ResolvedType.Added, import.Name));
					}
					else
					{
						if (cached is Entity cachedEntity)
						{
							addDeletedAction(import, cachedEntity, result);
						}
					}
				}
				else
				{
					updateAction(import, master, result);
				}
			}
			updateElementCountAction(result);
		}

		/// <summary>
		/// Returns true if any property changed. Entities of different EntityType are left
		/// untouched and give false.
		/// </summary>
		private bool MergeEntityProperties(Entity import, Entity master, MergeResultDetail detail, bool useOverride, string newName = null)
		{
			bool didMerge = false;

			if (master.EntityType != import.EntityType)
			{
				return false;
			}

			if (master is Tag && import is Tag)
			{
				didMerge = MergeTagName(master as Tag, import as Tag, detail, useOverride, newName);
			}
			else
			{
				didMerge = MergeEntityName(master, import, detail, useOverride, newName);
			}

			// An owner change is copied through GetUser but, unlike name and color, no conflict
			// detail is recorded for it.
			if (CompareHelper.IsUserDifferent(import.Owner, master.Owner))
			{
				var importCreator = GetUser(import.Owner);
				master.Owner = importCreator;
				didMerge = true;
			}

			if (CompareHelper.IsColorDefinitionDifferent(import, master))
			{
				detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Color, master, import, Resolve));
				CopyColorDefinition(import, master);
				didMerge = true;
			}
			return didMerge;
		}

		/// <summary>
		/// Chooses a naming rule by entity type, using the group's subtype for groups. If the
		/// import name is already taken under that rule, the master keeps its name. Example: master
		/// memo type "A", import "B", and a "B" already in the master memo types gives "A". Types
		/// with no rule keep the master name, except codes, which take the import name.
		/// </summary>
		private string DetermineNewEntityName(Entity master, Entity import)
		{
			UniqueNamingRule namingRule = null;

			switch (master.EntityType)
			{
				case EntityType.MemoType:
					namingRule = new UniqueNamingRule(() => MasterProject.MemoTypes);
					break;
				case EntityType.RelationType:
					namingRule = new UniqueNamingRule(() => MasterProject.RelationTypes);
					break;
				case EntityType.Document:
					namingRule = DocumentNamingRule.WithFolderScope(MasterProject, import.Id);
					break;
				case EntityType.Memo:
					namingRule = MemoNamingRule.WithFolderScope(MasterProject, import.Id);
					break;

				case EntityType.NetworkView:
					namingRule = NetworkViewNamingRule.WithFolderScope(MasterProject, import.Id);
					break;
				case EntityType.Folder:
					namingRule = FolderNamingRule.WithFolderScope(MasterProject, import.Id);
					break;
				case EntityType.Group:
					if (master is DocumentGroup)
					{
						namingRule = new UniqueNamingRule(() => MasterProject.DocumentGroups);
					}
					else if (master is TagGroup)
					{
						namingRule = new UniqueNamingRule(() => MasterProject.TagGroups);
					}
					else if (master is MemoGroup)
					{
						namingRule = new UniqueNamingRule(() => MasterProject.MemoGroups);
					}
					else if (master is NetworkViewGroup)
					{
						namingRule = new UniqueNamingRule(() => MasterProject.NetworkViewGroups);
					}
					break;
			}

			if (namingRule == null)
			{
				if (master.EntityType == EntityType.Tag)
				{
					return import.Name;
				}
				return master.Name;
			}

			namingRule.Name = import.Name;
			if (namingRule.FirstExistingEntityIfAny() != null)
			{
				return master.Name;
			}
			return import.Name;
		}

		private bool MergeEntityName(Entity master, Entity import, MergeResultDetail detail, bool useOverride, string newName)
		{
			// An explicit new name is applied directly, without a conflict detail.
			if (!string.IsNullOrEmpty(newName))
			{
				master.Name = newName;
				return true;
			}

			if (master is Link || import is Link)
			{
				return false;
			}

			if (String.IsNullOrEmpty(GetEntityName(import)))
			{
				return false;
			}
			string existingEntityName = GetEntityName(master);
			// The name is only replaced when overriding or when the master name is empty.
			var change = useOverride || string.IsNullOrEmpty(existingEntityName);

			if (change)
			{
				string newEntityName = DetermineNewEntityName(master, import);
				if (string.IsNullOrEmpty(newEntityName))
				{
					return false;
				}
				if (!newEntityName.Equals(master.Name))
				{
					detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Name, master, import, Resolve));
					master.Name = newEntityName;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The import name is used when no explicit new name is given. The result is true whenever
		/// a rename is attempted, but RenameTag may still leave the name unchanged.
		/// </summary>
		private bool MergeTagName(Tag masterTag, Tag importTag, MergeResultDetail detail, bool useOverride, string newName)
		{
			if (masterTag == null || importTag == null)
			{
				return false;
			}
			string newEntityName = newName;
			if (string.IsNullOrEmpty(newEntityName))
			{
				newEntityName = importTag.Name;
			}
			if (string.IsNullOrEmpty(newEntityName))
			{
				return false;
			}
			var change = useOverride || String.IsNullOrEmpty(masterTag.Name);

			if (change)
			{
				if (newEntityName.Equals(masterTag.Name))
				{
					return false;
				}
				RenameTag(masterTag, newEntityName, importTag, detail);
				return true;
			}
			return false;
		}

		private void RenameTag(Tag masterTag, string name, Tag importTag, MergeResultDetail detail)
		{
			// The conflict is recorded before the naming check, so it appears even when the rename
			// is skipped.
			detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Name, masterTag, importTag, Resolve));
			var renameCommand = new RenameTagAction(MasterSession, masterTag);
			// The uniqueness check is limited to tags under the same parent as the tag being
			// renamed.
			var namingRule = TagNamingRule.WithParentTagScopeForCodes(renameCommand.CurrentProject, renameCommand.Entity.Parent, renameCommand.Entity);
			namingRule.Name = name;
			if (namingRule.FirstExistingEntityIfAny() == null)
			{
				renameCommand.Name = name;
				renameCommand.Execute(Core.WorkUnit.FromAmbientTransaction());
			}
		}

		private bool MergeComment(Entity import, Entity master, MergeResultDetail detail, bool useOverride)
		{

			if (CompareHelper.IsCommentDifferent(import, master, useOverride))
			{
				detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Comment, master, import, Resolve));
				CopyComment(import, master);
				return true;
			}
			return false;
		}

		private void CopyColorDefinition(Entity import, Entity master)
		{
			if (import.ColorDefinition == null)
			{
				return;
			}

			ColorDefinition mappedColorDefinition = MasterProject.ColorDefinitions.FirstOrDefault(cd => cd.Id == import.ColorDefinition.Id);

			if (mappedColorDefinition == null)
			{
				mappedColorDefinition = MasterProject.ColorDefinitions.FirstOrDefault(cd => cd.Name == import.ColorDefinition.Name);
			}

			if (mappedColorDefinition == null)
			{
				mappedColorDefinition = MasterProject.ColorDefinitions.FirstOrDefault(cd => cd.ForegroundRgb == import.ColorDefinition.ForegroundRgb);
			}

			if (mappedColorDefinition == null)
			{
				var importColorDefinition = import.ColorDefinition;

				User mappedOwner = GetUser(importColorDefinition.Owner);
				User mappedAuthor = GetUser(importColorDefinition.Author);

				mappedColorDefinition = new ColorDefinition(importColorDefinition.Name, importColorDefinition.ForgroundColorValue, importColorDefinition.BackgroundColorValue, mappedAuthor, mappedOwner, importColorDefinition.Id);
			}
			master.ColorDefinition = mappedColorDefinition;
		}

		private void CopyComment(Entity importEntity, Entity masterEntity)
		{
			Comment importComment = importEntity.Comment;
			// An import comment without a medium leaves the master comment unchanged.
			if (importComment?.Medium == null)
			{
				return;
			}

			Comment masterComment = masterEntity.Comment;

			if (masterComment == null)
			{
				// The import comment's Id is reused only when nothing is cached for that comment;
				// otherwise null is passed for the Id.
				CopyAsNewComment(importEntity, masterEntity, GetCachedObject(importComment) is Comment ? (Guid?)null : importComment.Id);
			}
			else
			{
				var mediaAccessor = GetTargetNonDocumentMediaAccessor(importComment.Medium);
				// If no target media accessor is found, the existing master comment is kept as it
				// is.
				if (mediaAccessor == null)
				{
					return;
				}
				masterComment.Medium = mediaAccessor.Medium;
				CopyModificationLog(importComment, masterComment);
			}
		}
	}
}

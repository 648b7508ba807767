/*
 * Merges an imported project into a master project: it copies or migrates document and comment
 * media, carries over change logs, picks unique names, restores objects still held in the library
 * cache, and matches links, color definitions and documents against the master. Per-type results
 * accumulate in MergeSummary, and ColorMap, AddedOrMergedColorDefinitions, DocumentMap and
 * AddedEditedDocuments record which master object each import object became. MergeColorDefinitions
 * and MergeDocuments each replace their maps before filling them, and MergeDocuments then copies
 * its two document maps into EntityMap keyed by import id. Tags listed in TagsWithTypeChange
 * affect both parent lookup during naming and link matching.
 */
using System;
using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge
{
	public partial class MergeProjectAction
		: ApplicationBusinessAction<
			Dictionary<MergeEntityType, MergeResult>,
			NoExecuteParameters>
	{
		#region Helper methods

		/// <summary>
		/// Reuses the master medium already mapped for this import client, so a medium shared by
		/// several import documents is migrated once; otherwise migrates it through the import
		/// session.
		/// </summary>
		private Medium GetOrMigrateMasterDocumentMediumForImport(IMediaClient importMediaClient)
		{
			Medium medium = this.GetMappedMedium(importMediaClient);
			if(medium == null)
			{
				var mediaAccessor = new MediaModel.MediaAccessor(this.ImportSession, importMediaClient.Medium);
				medium = RENVETIX.ElsaTia.Model.BusinessModel.MediaContent.MigrateMediumAction.MediumForDocument(
						this.MasterSession,
						mediaAccessor,
						this.GetUser,
						WorkUnit);
				// Only a successful migration is registered, so a null result is tried again on
				// the next call for the same client.
				if (medium != null)
				{
					this.RegisterMappedMedium(importMediaClient, medium);
				}
			}
			return medium;
		}

		private MediaModel.MediaAccessor GetTargetNonDocumentMediaAccessor(Medium importMedium)
		{
			var mediaAccessor = new MediaModel.MediaAccessor(this.ImportSession, importMedium);
			// Non-document media (such as comment media) are migrated on each call, with no
			// mapping cache.
			return RENVETIX.ElsaTia.Model.BusinessModel.MediaContent.MigrateMediumAction.ForNonDocument(this.MasterSession, mediaAccessor, this.GetUser).Execute(WorkUnit);
		}

		/// <summary>
		/// Creates a fresh master comment under requestedId, or a new Guid when none is given, so
		/// the copy never shares its id with the import comment; imports without a comment, a
		/// comment medium or a migrated medium leave the master unchanged.
		/// </summary>
		private void CopyAsNewComment(Entity importEntity, Entity masterEntity, Guid? requestedId = null)
		{
			Comment importComment = importEntity.Comment;
			if (importComment == null || importComment.Medium == null)
			{
				return;
			}
			var commentId = requestedId ?? Guid.NewGuid();
			var mediaAccessor = GetTargetNonDocumentMediaAccessor(importComment.Medium);
			if (mediaAccessor == null)
			{
				return;
			}
			var masterComment = Comment.Recreate(
				commentId,
				mediaAccessor.Medium,
				this.GetUser(importComment.Owner));
			this.CopyChangeLog(importComment, masterComment);
			masterEntity.SetComment(masterComment);
		}

		/// <summary>
		/// With no import creation entry, the master keeps its own creation entry or gets one for
		/// the current master user at local now. Otherwise the import author and timestamp are
		/// written into the master entry, or used to create it. The last modification is copied
		/// afterwards in every case.
		/// </summary>
		private void CopyChangeLog(Entity importEntity, Entity masterEntity)
		{
			ChangeLogEntry importCreationEntry = importEntity.ChangeLog.CreationEntry;
			if (importCreationEntry == null)
			{
				if (masterEntity.ChangeLog.CreationEntry == null)
				{
					masterEntity.RecordCreation(this.MasterSession.CurrentUser, DateTime.Now);
				}
			}
			else
			{
				ChangeLogEntry masterCreationEntry = masterEntity.ChangeLog.CreationEntry;
				if (masterCreationEntry == null)
				{
					masterEntity.RecordCreation(this.GetUser(importCreationEntry.Author), importCreationEntry.Timestamp);
				}
				else
				{
					masterCreationEntry.SetAuthor(this.GetUser(importCreationEntry.Author));
					masterCreationEntry.SetTimestamp(importCreationEntry.Timestamp);
				}
			}
			this.CopyModificationLog(importEntity, masterEntity);
		}
		
		private void CopyModificationLog(Entity importEntity, Entity masterEntity)
		{
			// Only the last modification entry is carried over, recorded as one new modification
			// on the master.
			ChangeLogEntry importModificationEntry = importEntity.ChangeLog.LastModificationEntry;
			if (importModificationEntry != null)
			{
				masterEntity.RecordModification(this.GetUser(importModificationEntry.Author), importModificationEntry.Timestamp);
			}
		}

		private void CopyLocation(Quotation import, Quotation master)
		{
			// An existing master location is updated in place; otherwise the master gets a clone
			// of the import location.
			if(master.Location != null)
			{
				master.Location.Update(import.Location);
			}
			else
			{
				master.Location = import.Location.CloneLocation();
			}
		}

		private string GetEntityName(Entity entity)
		{
			var tag = entity as Tag;
			// Tags are compared by their local name, other entities by Name.
			return (tag != null ) ? tag.LocalName : entity.Name;
		}
		
		/// <summary>
		/// Returns a name unique within the scope the entity will live in. Documents keep their
		/// name unchanged. Other non-tags are checked against the entries of their master folder
		/// (or the project's folder for their type), subfolders excluded, falling back to
		/// getExistingEntitiesFunction. Category variables and codes are scoped by their parent
		/// tag; other tags by folder.
		/// </summary>
		private string CheckDuplicateName(Entity entity, Func<IEnumerable<Entity>> getExistingEntitiesFunction, Entity parent = null)
		{
			var document = entity as Document;
			if(document != null)
			{
				return document.Name;
			}
			var tag = entity as Tag;
			var folder = GetMasterFolder(entity);
			UniqueNamingRule namingRule;
			if(tag == null)
			{
				if(folder == null)
				{
					// Only documents, memos and networks have a default project folder; other
					// types use the caller's list.
					switch (entity.EntityType)
					{
						case EntityType.Document:
							folder = MasterProject.DocumentFolder;
							break;
						case EntityType.Memo:
							folder = MasterProject.MemoFolder;
							break;
						case EntityType.Network:
							folder = MasterProject.NetworkFolder;
							break;
						default:
							folder = null;
							break;
					}
				}
				if(folder == null)
				{
					namingRule = new UniqueNamingRule(getExistingEntitiesFunction);
				}
				else
				{
					namingRule = new UniqueNamingRule(() => folder.Entries.OfType<Entity>().Where(e => !(e is CoreModel.Folders.Folder)));
				}
				namingRule.Name = entity.Name;
			}
			else
			{
				if (tag.EffectiveType == EffectiveType.CategoryVariable
				   || tag.EffectiveType == EffectiveType.CategoryCode)
				{
				    var targetParent = parent as Tag;
				    // Without an explicit parent, the parent is first looked up in
				    // TagsWithTypeChange, then by id among master tags, so a re-typed parent is
				    // found under its new master tag.
				    if (targetParent == null && tag.Parent != null)
				    {
				        Entity mappedEntity;
				        if (TagsWithTypeChange.TryGetValue(tag.Parent, out mappedEntity))
				        {
				            targetParent = mappedEntity as Tag;
				        }

				        if (targetParent == null)
				        {
				            targetParent = MasterProject.Tags.FirstOrDefault(t => t.Id == tag.Parent.Id);
				        }
				    }
				    if (targetParent != null && tag.EffectiveType == EffectiveType.CategoryVariable)
				    {
				        namingRule = BusinessModel.Tags.TagNamingRule.WithVariableScope(targetParent);
				    }
				    else if (targetParent != null)
				    {
				        namingRule = BusinessModel.Tags.TagNamingRule.WithCategoryScope(targetParent);
				    }
				    else
				    {
				        namingRule = new UniqueNamingRule(getExistingEntitiesFunction);
				    }
				}
                else
				{
					// Tags without a mapped folder fall back to the project's tag folder; the
					// global code scope is used only when that is also missing.
					if(folder == null)
					{
						folder = MasterProject.TagFolder;
					}
					if(folder != null)
					{
						namingRule = BusinessModel.Tags.TagNamingRule.WithFolderScope(MasterProject, folder.Id);
					}
					else
					{
						namingRule = BusinessModel.Tags.TagNamingRule.WithGlobalCodeScope(MasterProject);
					}
				}
				namingRule.Name = tag.LocalName;
			}
			return namingRule.EnsureNameToBeUnique();
		}

		private string CheckDuplicateName(NaturalLanguageProcessing.StopAndGo.WordList wordList, Func<IEnumerable<NaturalLanguageProcessing.StopAndGo.WordList>> getExistingEntitiesFunction)
		{
			var namingRule = new Documents.Word_Count.StopGoList.WordListNamingRule(getExistingEntitiesFunction);
			namingRule.Name = wordList.Name;
			// A valid name is kept as is; otherwise a new unique name is generated from it.
			return namingRule.IsNameValid() ? wordList.Name : namingRule.CreateUniqueName();
		}

		#endregion Helper methods

		#region Global stuff

		private ProjectLibraryObject GetCachedObject(ProjectLibraryObject import)
		{
			var repository = MasterSession.CurrentLibrary.Repository;
			var cache = repository.GetCache(import.GetType(), false);
			// Types without a cache, and ids that no cached object holds, give null, which callers
			// treat as nothing deleted to restore.
			return (cache == null) ? null : cache.GetItem(import.Id, false);
		}

		private MergeResult GetMergeResult(MergeEntityType type)
		{
			MergeResult mergeResult = null;
			if (MergeSummary.ContainsKey(type))
			{
				mergeResult = MergeSummary[type];
			}
			else
			{
				if (type == MergeEntityType.NetworkViewNode)
				{
					mergeResult = new MergeResult(
						type,
						ImportProject.NetworkViews.Sum(view => view.Nodes.Count),
						MasterProject.NetworkViews.Sum(view => view.Nodes.Count));
				}
				MergeSummary[type] = mergeResult;
			}
			return mergeResult;
		}

		private void SetStatus(string status)
		{
			// Without a client the status text is dropped.
			if (this.Client != null)
			{
				this.Client.StatusText = status.UiString();
			}
		}

		#endregion Global stuff

		#region Links

		private Link GetLink(Link link)
		{
			// Links touching a tag that changed type are reported as absent from the master, so
			// they are not matched against the existing link.
			if(LinkHasTypeChange(link))
			{
				return null;
			}
			return MasterProject.Links.FirstOrDefault(l => IsSameLink(l, link));
		}

		private bool LinkHasTypeChange(Link link)
		{
			return (TagsWithTypeChange.ContainsKey(link.Target) || TagsWithTypeChange.ContainsKey(link.Source));
		}

		/// <summary>
		/// Links match by endpoint ids in either direction, so A→B in the master matches B→A in the
		/// import. In intercoder reliability mode, links of that relation category must also have
		/// the same owner. A missing source or target on either side never matches.
		/// </summary>
		private bool IsSameLink(Link master, Link import)
		{
			if(master.Source == null || import.Source == null)
			{
					return false;
			}
			if(master.Target == null || import.Target == null)
			{
					return false;
			}
			if (ForeInterCoderReliability && import.RelationType != null && import.RelationType.Category == RelationCategory.IntercoderReliability)
			{
				if (master.Source.Id == import.Source.Id && master.Target.Id == import.Target.Id && master.OwnerId == import.OwnerId)
				{
					return true;
				}
				if (master.Source.Id == import.Target.Id && master.Target.Id == import.Source.Id && master.OwnerId == import.OwnerId)
				{
					return true;
				}
			}
			else
			{
				if (master.Source.Id == import.Source.Id && master.Target.Id == import.Target.Id)
				{
					return true;
				}
				if (master.Source.Id == import.Target.Id && master.Target.Id == import.Source.Id)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Keeps only links with both endpoints set, preserving project order.
		/// </summary>
		private List<Link> GetValidLinks(Project project)
		{
			var links = new List<Link>();
			foreach (var item in project.Links)
			{
				if(item.Source != null && item.Target != null)
				{
					links.Add(item);
				}
			}
			return links;
		}

		#endregion Links

		#region Colors
		
		/// <summary>
		/// Returns true only where the import size carries a value differing from the master,
		/// treating MacDefaultSize components as unset. Example: import width equal to
		/// MacDefaultSize.Width, import height 200, master height 150 gives true; an import height
		/// equal to MacDefaultSize.Height with any other width gives false without comparing
		/// widths.
		/// </summary>
		private bool IsDifferentSize(Size master, Size import)
		{
			if (master.Equals(import))
			{
				return false;
			}
			if (import.Width == MacDefaultSize.Width && import.Height == MacDefaultSize.Height)
			{
				return false;
			}
			if (import.Width == MacDefaultSize.Width)
			{
				return (import.Height != master.Height);
			}
			if (import.Height == MacDefaultSize.Height)
			{
				return false;
			}
			return (import.Width != master.Width);
		}

		private void MergeColorDefinitions()
		{
			// Both maps are replaced on each run, so results of an earlier run are discarded.
			this.ColorMap = new Dictionary<ColorDefinition, ColorDefinition>();
			this.AddedOrMergedColorDefinitions = new Dictionary<ColorDefinition, ColorDefinition>();
			var result = new MergeResult(MergeEntityType.Color, this.ImportProject.ColorDefinitions.Count, this.MasterProject.ColorDefinitions.Count);
			this.MergeSummary[MergeEntityType.Color] = result;
			foreach (var import in this.ImportProject.ColorDefinitions)
			{
				// At first check by id, then by hex-color
				// If ID or RGB-Value could be found in master then then migth be a merge case
				// But in each case, the Owner needs to be set
				var master = this.MasterProject.ColorDefinitions.FirstOrDefault(cd => import.Id == cd.Id);
				if(master == null)
				{
					// When no id matches, the first master color with the same foreground RGB is
					// taken, so different ids with equal foregrounds merge into one master color.
					master = this.MasterProject.ColorDefinitions.FirstOrDefault(cd => cd.ForegroundRgb == import.ForegroundRgb);
				}	
				// Now we know that no existing color INSTANCE will be found -> new one will be added
				if(master == null)
				{
					var cachedProjectLibraryObject = GetCachedObject(import);
					if(cachedProjectLibraryObject == null)
					{
						this.AddColorDefinition(import);
						result.AddDetail(new MergeResultDetail(import, ResolvedType.Added , import.Name));
					}
					else
					{
						// A cached object of another type is not used; the import is added as new
						// instead.
						master = cachedProjectLibraryObject as ColorDefinition;
						if(master == null)
						{
							this.AddColorDefinition(import);
							result.AddDetail(new MergeResultDetail(import, ResolvedType.Added , import.Name));
						}
						else
						{
							this.MergeWithDeletedColorDefinition(import, master, result);
						}
					}
				}
				else
				{
					this.MergeColorDefinitions(import, master, result);
				}
			}
			result.Summary.AfterMerge = this.MasterProject.ColorDefinitions.Count;
		}

		private void AddColorDefinition(ColorDefinition import)
		{
			// The new master color keeps the import id, names, colors and owner (mapped to a
			// master user).
			var user = this.GetUser(import.Owner);
			var colorDefinition = ColorDefinition.Recreate(
								import.Name,
								import.ForgroundColorValue,
								import.BackgroundColorValue,
								user,
								import.Id);
			this.CopyChangeLog(import, colorDefinition);
			this.MasterProject.AddColorDefinition(colorDefinition);
			// Dictionary.Add throws if this import color is already a key, so each import color
			// must reach this map only once.
			this.AddedOrMergedColorDefinitions.Add(import, colorDefinition);
			ColorMap[import] = colorDefinition;
		}

		private void MergeColorDefinitions(ColorDefinition import, ColorDefinition master, MergeResult result)
		{
			// The detail is built for the master color and marked Merged or Skipped depending on
			// whether any difference was found.
			var detail = new MergeResultDetail(master, master.Name);
			var merged = MergeColorDefinitions(import, master, detail, this.IsOverride);
			detail.Resolved = merged ? ResolvedType.Merged : ResolvedType.Skipped;
			result.AddDetail(detail);
		}
		
		/// <summary>
		/// The cached color is put back into the master project and overwritten with the import
		/// values; its conflicts are flushed and it is reported as Added rather than Merged.
		/// </summary>
		private void MergeWithDeletedColorDefinition(ColorDefinition import, ColorDefinition master, MergeResult result)
		{
			// Re-add color definition (with new owner) and merge with isOverride for color import implementation
			// Thus import code overrides deleted instance
			this.MasterProject.AddColorDefinition(master);
			var detail = new MergeResultDetail(master, master.Name);
			MergeColorDefinitions(import, master, detail, true);
			detail.Resolved = ResolvedType.Added;
			detail.FlushConflicts();
			result.AddDetail(detail);
		}

		/// <summary>
		/// Background and foreground are copied only with useOverride; a comment difference is
		/// recorded as a conflict in any mode. Either case marks the color as merged. ColorMap is
		/// set in every case, so later lookups resolve the import color to this master even when
		/// nothing changed.
		/// </summary>
		private bool MergeColorDefinitions(ColorDefinition import, ColorDefinition master, MergeResultDetail detail, bool useOverride)
		{
			var merged = false;
			if (useOverride)
			{
				merged = MergeEntityProperties(import, master, detail, useOverride);
				if (import.BackgroundRgb != master.BackgroundRgb)
				{
					detail.AddConflictType(Helper.CreateMergeProperty(
						MergeConflictType.Background,
						master,
						import,
						Resolve));
					master.BackgroundColorValue = import.BackgroundColorValue;
					merged = true;
				}
				if (import.ForegroundRgb != master.ForegroundRgb)
				{
					detail.AddConflictType(Helper.CreateMergeProperty(
						MergeConflictType.Foreground,
						master,
						import,
						Resolve));
					master.ForgroundColorValue = import.ForgroundColorValue;
					merged = true;
				}
			}

			if (CompareHelper.IsCommentDifferent(import, master, useOverride))
			{
				detail.AddConflictType(Helper.CreateMergeProperty(
						MergeConflictType.Comment,
						master,
						import,
						Resolve));
				merged = true;
			}
			if (merged)
			{
				this.AddedOrMergedColorDefinitions.Add(import, master);
			}
			// Just [Append] and [Merge with Overwrite] for color definitions
			ColorMap[import] = master;
			return merged;
		}

		#endregion Colors

		#region Documents

		private void MergeDocuments()
		{
			var result = new MergeResult(MergeEntityType.Document, ImportProject.Documents.Count, MasterProject.Documents.Count);
			this.MergeSummary[MergeEntityType.Document] = result;
			this.DocumentMap = new Dictionary<Document, Document>();
			this.AddedEditedDocuments = new Dictionary<Document, Document>();

			// Imports are processed in document number order, so numbers are claimed or
			// auto-assigned in that order.
			foreach (var import in ImportProject.Documents.OrderBy(d => d.Number))
			{
				var master = MasterProject.Documents.FirstOrDefault(d => d.Id == import.Id);
				var isInCache = false;
				if (master == null)
				{
					// A document found only in the library cache is remembered, so it can be
					// restored rather than added.
					master = GetCachedObject(import) as Document;
					isInCache = master != null;
				}
				if (master == null)
				{
					this.AddDocument(import, result);
				}
				else if (CompareHelper.RefersDifferentDocumentContent(master, MasterSession, import, ImportSession))
				{
					this.AddEditedDocument(import, result, isInCache);
				}
				else if (isInCache)
				{
					this.MergeWithDeletedDocument(import, master, result);
				}
				else
				{
					this.MergeDocument(import, master, result);
				}
			}

			// AddedEditedDocuments is copied after DocumentMap, so it takes precedence when both
			// map the same import id.
			foreach (var item in this.DocumentMap)
			{
				this.EntityMap[item.Key.Id] = item.Value;
			}
			foreach (var item in this.AddedEditedDocuments)
			{
				this.EntityMap[item.Key.Id] = item.Value;
			}
			result.Summary.AfterMerge = MasterProject.Documents.Count;
		}

		private void AddDocument(Document import, MergeResult result)
		{
			Document document = EstablishNewMasterDocument(import);
			result.AddDetail(
				new MergeResultDetail(
					document,
					ResolvedType.Added,
					GetDocumentId(document)));
		}

		/// <summary>
		/// With makeIndepended the new document gets a fresh id, an auto-assigned number and a
		/// comment under a new id; otherwise it keeps the import id and, unless that number is
		/// already used, the import number, which is also passed to AcceptDocumentHighwaterMark.
		/// </summary>
		private Document EstablishNewMasterDocument(Document import, bool makeIndepended = false)
		{
			if (GetMasterFolder(import) == null)
			{
				var folder = MasterProject.DocumentFolder;
			}
			var name = import.Name;
			var requestedId = makeIndepended ? System.Guid.NewGuid() : import.Id;
			var user = this.GetUser(import.Owner);
			var document = RENVETIX.ElsaTia.Model.CoreModel.Document.RecreateWithoutLayer(requestedId, name, user);
			// Documents are recreated without a layer, so one layer with an empty name, owned by
			// the mapped user, is added here.
			var layer = new Layer(string.Empty, user, user);
			document.AddLayer(layer);

			if (makeIndepended || DocumentNumberIsUsed(import))
				MasterProject.AutoNumberDocument(document);
			else
			{
				document.Number = import.Number;
				MasterProject.AcceptDocumentHighwaterMark(document.Number);
			}
			CopyColorDefinition(import, document);
			if (makeIndepended)
			{
				CopyAsNewComment(import, document); 
			}
			else
			{
			    CopyComment(import, document);
			}
			CopyDocumentContent(import, document);
			CopyChangeLog(import, document);
			// The folder is assigned after content and change log are copied, just before the
			// document joins the master project and is recorded in DocumentMap.
			document.Folder = GetMasterFolder(import);	
			MasterProject.AddDocument(document);
			DocumentMap[import] = document;
			return document;
		}

		private static string GetDocumentId(Document document)
		{
			// Example: document number 7 named "Interview" gives "D 7: Interview".
			return string.Format("D {0}: {1}", document.Number, document.Name);
		}

		private void CopyDocumentContent(Document importDocument, Document masterDocument)
		{
			// Without an import medium, neither medium nor transcript is copied.
			if (importDocument == null || importDocument.Medium == null)
			{
				return;
			}
			var medium = GetOrMigrateMasterDocumentMediumForImport(importDocument);
			if (medium != null)
			{
				// If migration yields no medium, the master keeps its current medium while the
				// transcript is still copied.
				masterDocument.Medium = medium;
			}
			var importTranscript = importDocument.TranscriptExtension;
			if (importTranscript != null)
			{
				this.CopyTranscriptToMaster(importTranscript, masterDocument);
			}
		}

		#endregion Documents
	}
}

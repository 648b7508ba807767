/*
 * Moves a batch of entities into one folder, or into the project's root folder for their type when
 * no target is given. InternalCheckRules checks, in order, that there is input, that all entities
 * share one type, that the folder content type fits and that no folder would move into itself. The
 * first four checks stop at the first failure, while the last check adds one error for each entity
 * already in place. InternalExecute repeats the in-place check for each entity, moves the rest,
 * keeps names unique in the destination and records modifications. Assigning a different Entities
 * or TargetFolder reference clears earlier validation results.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using I18N = RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;

/// <summary>
/// Moves multiple entities to a target folder.
/// Validates that all entities can be moved to the target folder before performing the move.
/// </summary>
public class MoveEntitiesToFolderAction : ProjectBusinessAction<IEnumerable<MoveEntitiesToFolderAction.MoveResult>, NoExecuteParameters>
{
   private IEnumerable<Entity> _Entities;
   private Folder _TargetFolder;

   /// <summary>
   /// Null and null elements are rejected. Results are cleared only when a different object is
   /// assigned, so assigning the same collection object again keeps earlier results.
   /// </summary>
   public IEnumerable<Entity> Entities
   {
      get => _Entities;
      set
      {
         Contract.RequiresNotNull(value, "value");
         Contract.CollectionMayNotContainNulls(value, "value");

         var hasChanged = !ReferenceEquals(_Entities, value);
         _Entities = value;
         if (hasChanged)
         {
            ClearValidationResults();
         }
      }
   }

   /// <summary>
   /// Null is allowed and means each entity goes to the root folder for its own type; see
   /// GetTargetFolderId and GetRootFolder.
   /// </summary>
   public Folder TargetFolder
   {
      get => _TargetFolder;
      set
      {
         var hasChanged = !ReferenceEquals(_TargetFolder, value);
         _TargetFolder = value;
         if (hasChanged)
         {
            ClearValidationResults();
         }
      }
   }

   public MoveEntitiesToFolderAction(ProjectSession projectSession, IEnumerable<Entity> entities, Folder targetFolder = null)
      : base(projectSession)
   {
      // Assigning through the properties applies the setter contracts to the constructor
      // arguments.
      Entities = entities;
      TargetFolder = targetFolder;
   }

   protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

   protected override void InternalCheckRules()
   {
      base.InternalCheckRules();

      // Empty input ends validation with a single NoEntitiesToMoveError.
      if (Entities == null || !Entities.Any())
      {
         ValidationErrors.Add(new NoEntitiesToMoveError());
         return;
      }

      // all entities must be of the same entity type
      EntityType? contentType = null;
      // contentType takes the first entity's type. The first later entity that differs adds
      // MixedEntityTypesError and ends validation, so [Memo, Memo, Tag] fails on the Tag.
      foreach (var entity in Entities)
      {
         if (contentType == null)
         {
            contentType = entity.EntityType;
            continue;
         }

         if (entity.EntityType != contentType)
         {
            ValidationErrors.Add(new MixedEntityTypesError());
            return;
         }
      }

      // validate that target folder *content type* matches entity content type
      if (TargetFolder != null && contentType.HasValue)
      {
         // Moved folders are compared by their ContentType rather than their EntityType, with the
         // first folder in the sequence standing in for all of them.
         if (contentType.Value == EntityType.Folder)
         {
            // when moving folders, check the folder's ContentType
            var anyFolder = Entities.OfType<Folder>().First();
            if (TargetFolder.ContentType != anyFolder.ContentType)
            {
               ValidationErrors.Add(new IncompatibleFolderContentTypeError(anyFolder, TargetFolder));
               return;
            }
         }
         else if (TargetFolder.ContentType != contentType.Value)
         {
            var anyEntity = Entities.First();
            ValidationErrors.Add(new IncompatibleFolderContentTypeError(anyEntity, TargetFolder));
            return;
         }
      }

      // validate that moving a folder won't create a cycle (folder cannot be moved into itself or its descendants)
      if (TargetFolder != null)
      {
         // Walks up from the target through parent Folder links. Meeting a moved folder means the
         // target is that folder or lies inside it. Moving A into A/B/C visits C, B and then A,
         // and is rejected at A.
         foreach (var sourceFolder in Entities.OfType<Folder>())
         {
            var currentFolder = TargetFolder;
            while (currentFolder != null)
            {
               if (ReferenceEquals(currentFolder, sourceFolder))
               {
                  ValidationErrors.Add(new CyclicFolderHierarchyError(sourceFolder, TargetFolder));
                  return;
               }
               currentFolder = currentFolder.Folder;
            }
         }
      }

      // flag entities that are already in the target folder
      foreach (var entity in Entities)
      {
         var targetFolderId = GetTargetFolderId(entity);
         if (entity.FolderId == targetFolderId)
         {
            ValidationErrors.Add(new EntityAlreadyInFolderError(entity, TargetFolder));
         }
      }
   }

   /// <summary>
   /// The already-in-place check is repeated here. Those entities get a failed MoveResult while the
   /// others move, and the results keep the input order.
   /// </summary>
   protected override IEnumerable<MoveResult> InternalExecute(BusinessActionExecuteParameters executeParameters)
   {
      if (!Entities.Any())
      {
         return Array.Empty<MoveResult>();
      }

      var results = new List<MoveResult>();
      var anySuccess = false;

      foreach (var entity in Entities)
      {
         // The id is computed before the move, so the naming rule below is scoped to the
         // destination.
         var targetFolderId = GetTargetFolderId(entity);

         // skip if already in target folder
         if (entity.FolderId == targetFolderId)
         {
            results.Add(new MoveResult(entity, new EntityAlreadyInFolderError(entity, TargetFolder)));
            continue;
         }

         // if tag represents value, we need to flush the parent
         if (entity is Tag { } tag && tag.RepresentKindOfValue())
         {
            tag.FlushParent();
         }

         // determine target folder
         Folder targetFolder = TargetFolder ?? GetRootFolder(entity);

         // perform the move
         entity.Folder = targetFolder;

         // ensure unique name within target folder (skip for documents as they can have duplicate names)
         if (entity is not Document)
         {
            // The new folder is assigned before the name is made unique, so uniqueness is judged
            // in the destination, not the old folder.
            EnsureUniqueName(entity, targetFolderId);
         }

         // record modification
         entity.RecordModification(Author);

         results.Add(new MoveResult(entity, null));
         anySuccess = true;
      }

      // The project-level modification is recorded once, and only if at least one entity actually
      // moved.
      if (anySuccess)
      {
         CurrentProject.RecordFrequencyModification();
      }

      return results;
   }

   /// <summary>
   /// Returns the explicit target's Id, or else the project's root folder id for the entity's type,
   /// where folders map through their ContentType. An unsupported type throws
   /// NotSupportedException, and InternalCheckRules can hit that too through its already-in-folder
   /// loop.
   /// </summary>
   private Guid GetTargetFolderId(Entity entity)
   {
      if (TargetFolder != null)
      {
         return TargetFolder.Id;
      }

      // if no target folder specified, use root folder based on entity type
      return entity switch
      {
         Memo => CurrentProject.MemoFolderId,
         Document => CurrentProject.DocumentFolderId,
         NetworkView => CurrentProject.NetworkFolderId,
         Tag => CurrentProject.TagFolderId,
         Folder folder => GetRootFolderIdForContentType(folder.ContentType),
         _ => throw new NotSupportedException($"Entity type {entity.GetType().Name} is not supported for folder operations.")
      };
   }

   /// <summary>
   /// Tags make only LocalName unique and then rebuild the full Name from LocalName and Parent,
   /// which keeps the full Name in step with LocalName and Parent. Other entities make Name unique
   /// directly.
   /// </summary>
   private void EnsureUniqueName(Entity entity, Guid targetFolderId)
   {
      // use the appropriate naming rule for the entity type
      var namingRule = CreateNamingRuleForEntity(entity, targetFolderId);

      if (entity is Tag tag)
      {
         // tags have special path handling
         namingRule.Name = tag.LocalName;
         tag.LocalName = namingRule.EnsureNameToBeUnique(true);
         tag.Name = Tag.GenerateFullName(tag.LocalName, tag.Parent);
      }
      else
      {
         namingRule.Name = entity.Name;
         entity.Name = namingRule.EnsureNameToBeUnique(true);
      }
   }

   /// <summary>
   /// Folders get a FolderNamingRule backed by a lazy sibling lookup. Memos, documents, network
   /// views and tags use their own naming rule scoped to targetFolderId, and any other type throws.
   /// </summary>
   private UniqueNamingRule CreateNamingRuleForEntity(Entity entity, Guid targetFolderId)
   {
      return entity switch
      {
         Memo memo => MemoNamingRule.WithFolderScope(CurrentProject, targetFolderId, memo),
         Document document => DocumentNamingRule.WithFolderScope(CurrentProject, targetFolderId, document),
         NetworkView networkView => NetworkViewNamingRule.WithFolderScope(CurrentProject, targetFolderId, networkView),
         Tag tag => TagFolderNamingRule.WithFolderScope(CurrentProject, targetFolderId, tag),
         Folder => new FolderNamingRule(() => GetSiblingFolders(targetFolderId, entity)),
         _ => throw new NotSupportedException($"Entity type {entity.GetType().Name} is not supported.")
      };
   }

   private Guid GetRootFolderIdForContentType(EntityType contentType)
   {
      return contentType switch
      {
         EntityType.Document => CurrentProject.DocumentFolderId,
         EntityType.Memo => CurrentProject.MemoFolderId,
         EntityType.NetworkView => CurrentProject.NetworkFolderId,
         EntityType.Tag => CurrentProject.TagFolderId,
         _ => throw new NotSupportedException($"Content type {contentType} is not supported for folder operations.")
      };
   }

   /// <summary>
   /// Siblings are the destination's non-deleted subfolders, excluding the moved folder itself so
   /// its own name is not counted as a clash. It returns empty when no root folder matches.
   /// </summary>
   private IEnumerable<Folder> GetSiblingFolders(Guid targetFolderId, Entity excludeEntity)
   {
      var targetFolder = TargetFolder ?? GetRootFolder(excludeEntity);
      if (targetFolder == null)
      {
         return Array.Empty<Folder>();
      }

      return targetFolder.Entries
                         .OfType<Folder>()
                         .Where(f => !ReferenceEquals(f, excludeEntity) && !f.IsDeleted);
   }

   /// <summary>
   /// Mirrors GetTargetFolderId but returns folder objects, and it yields null instead of throwing
   /// for unsupported types or content types.
   /// </summary>
   private Folder GetRootFolder(Entity entity)
   {
      return entity switch
      {
         Memo => CurrentProject.MemoFolder,
         Document => CurrentProject.DocumentFolder,
         NetworkView => CurrentProject.NetworkFolder,
         Tag => CurrentProject.TagFolder,
         Folder folder => folder.ContentType switch
         {
            EntityType.Document => CurrentProject.DocumentFolder,
            EntityType.Memo => CurrentProject.MemoFolder,
            EntityType.NetworkView => CurrentProject.NetworkFolder,
            EntityType.Tag => CurrentProject.TagFolder,
            _ => null
         },
         _ => null
      };
   }

   /// <summary>
   /// Represents the result of moving a single entity.
   /// </summary>
   public struct MoveResult
   {
      internal MoveResult(Entity entity, ValidationError error)
      {
         Entity = entity;
         Error = error;
      }

      public Entity Entity { get; }
      public ValidationError Error { get; }
      /// <summary>
      /// A result counts as successful exactly when it carries no error.
      /// </summary>
      public bool WasSuccessful => Error == null;
   }
}

/// <summary>
/// Validation error indicating an entity is already in the target folder.
/// </summary>
public class EntityAlreadyInFolderError : ValidationError
{
   public Entity Entity { get; }
   /// <summary>
   /// Null when the destination was the root folder implied by the entity's type, because
   /// TargetFolder itself is passed through.
   /// </summary>
   public Folder TargetFolder { get; }

   public EntityAlreadyInFolderError(Entity entity, Folder targetFolder)
   {
      Entity = entity;
      TargetFolder = targetFolder;
   }

   public override UiString DefaultErrorText =>
      $"The entity '{Entity?.Name}' is already in the target folder.".NlsNeutral().UiString();
}

/// <summary>
/// Validation error indicating the entity is not compatible with the target folder's content type.
/// </summary>
public class IncompatibleFolderContentTypeError : ValidationError
{
   /// <summary>
   /// For folder moves this is the first moved folder, and the message still shows its EntityType
   /// even though the check compared its ContentType.
   /// </summary>
   public Entity Entity { get; }
   public Folder TargetFolder { get; }

   public IncompatibleFolderContentTypeError(Entity entity, Folder targetFolder)
   {
      Entity = entity;
      TargetFolder = targetFolder;
   }

   public override UiString DefaultErrorText =>
      $"The entity type '{Entity?.EntityType}' is not compatible with the folder content type '{TargetFolder?.ContentType}'.".NlsNeutral().UiString();
}

/// <summary>
/// Validation error indicating a cyclic folder hierarchy would be created.
/// </summary>
public class CyclicFolderHierarchyError : ValidationError
{
   /// <summary>
   /// SourceFolder is the moved folder that was found on the target's parent chain.
   /// </summary>
   public Folder SourceFolder { get; }
   public Folder TargetFolder { get; }

   public CyclicFolderHierarchyError(Folder sourceFolder, Folder targetFolder)
   {
      SourceFolder = sourceFolder;
      TargetFolder = targetFolder;
   }

   public override UiString DefaultErrorText =>
      $"Moving folder '{SourceFolder?.Name}' to '{TargetFolder?.Name}' would create a cyclic hierarchy.".NlsNeutral().UiString();
}

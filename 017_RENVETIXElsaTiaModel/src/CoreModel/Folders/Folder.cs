/*
 * Represents a folder entity that groups other entities in its Entries relation and uses
 * ContentType to decide how it behaves. Statistics and queries are computed from the entries:
 * Density, Grounding, and a lazily built, change-tracked collection of all quotations reachable
 * through entries and nested folders. Recursive walks over nested folders carry a visited set, so
 * cycles and shared subfolders are cut. The neighbor-collection overrides pick their results by
 * ContentType. ContentType is stored in a nested Properties storage and read through its property
 * definition, and Entries is backed by a relationship set created in
 * InitializeCollectionProperties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel.Folders
{
    [InternalDoNotObfuscate]
    public class Folder : Entity, IRecursiveQueryContext<Quotation>, ICodingFrequencies
    {
       #region Constructor(s)
       #region Factory method(s)
       /// <summary>Create a folder.</summary>
       /// <param name="project">The corresponding project.</param>
       /// <param name="name">The name for the new folder.</param>
       /// <param name="contentType">Content type.</param>
       /// <param name="author">User who is creating the folder.</param>
       /// <param name="owner">User who is owning the folder.</param>
       public static Folder CreateFolder(Project project, string name, EntityType contentType,
          User author, User owner, Folder parentFolder = null)
       {
          // Only the project is checked here; an empty or null name is not rejected now but is
          // reported later by CheckModelIntegrity.
          Contract.RequiresNotNull(project, "project");
          // The folder gets a fresh Guid, and its content type and parent are set before it is
          // handed to project.AddFolder, so the project receives a fully configured folder.
          Folder result = new Folder(InstantiationReason.Creation, Guid.NewGuid(), name, author, owner);
          result.ContentType = contentType;
          result.Folder = parentFolder;
          project.AddFolder(result);
          return result;
       }
       #endregion

       #region Public
       public Folder(InstantiationReason reason, Guid id, string name, User author, User owner) : base(reason, id, name, author, owner)
       {
       }
       #endregion

       #region Private helper
       /// <summary>
       /// Parameterless path for materialization: it uses Guid.Empty and null name, author and
       /// owner.
       /// </summary>
       private Folder() : this(InstantiationReason.Materialization, Guid.Empty, null, null, null)
       {
       }
       #endregion
       #endregion

       #region Public properties
       #region Coding related
       public int Density
       {
          get
          {
             // Only memo and tag folders have a nonzero density; every other content type yields
             // 0.
             switch (ContentType)
             {
                case EntityType.Memo:
                   // Sums the density of memo entries and, recursively, of nested folders,
                   // treating a null Entries as 0. For example, memos of density 3 and 1 plus a
                   // subfolder of density 2 give 6.
                   return (Entries?.OfType<Memo>().Sum(m => m.Density) ?? 0) +
                          (Entries?.OfType<Folder>().Sum(f => f.Density) ?? 0);
                case EntityType.Tag:
                   // Counts links in both directions whose other end is a folder. For example, one
                   // incoming link from a folder and two outgoing links to folders give 3, and
                   // links to non-folders are ignored.
                   var incomingFolders = IncomingLinks.Where(lnk => lnk.Source is Folder);
                   var outgoingFolders = OutgoingLinks.Where(lnk => lnk.Target is Folder);
                   return incomingFolders.Count() + outgoingFolders.Count();
                default:
                   return 0;
             }
          }
       }

       /// <summary>
       /// Counts the distinct quotations reachable through the entries, while network view folders
       /// always report 0.
       /// </summary>
       public int Grounding => ContentType == EntityType.NetworkView ? 0 : ((IQueryContext<Quotation>)this).AllQueryElements.Count;

       [NotMapped]
       public QueryCollection<Quotation> AllQueryElements
       {
          get
          {
             // The collection is built once and kept. It gets a factory that recomputes the set
             // from entries and a callback that registers change tracking for this folder and its
             // subtree.
             if (QuotationCache == null)
             {
                QuotationCache = new QueryCollection<Quotation>(
                      () => GetElementsFromEntries(),
                      tracker => ((IQueryContext<Quotation>)this).TrackChanges(tracker)
                );
             }

             return QuotationCache;
          }
       }

       /// <summary>
       /// Interface entry point that starts the recursive tracking with an empty visited set.
       /// </summary>
       void IQueryContext<Quotation>.TrackChanges(ChangeTracker tracker)
       {
          TrackChanges(tracker, new HashSet<ProjectLibraryObject>());
       }

       // Tracks entries and entries of subfolders
       public void TrackChanges(ChangeTracker tracker, HashSet<ProjectLibraryObject> visited)
       {
          // Entries are never removed from visited during the walk, so a folder reachable along
          // two paths registers its test only once, and a cycle of folders terminates.
          if (visited.Contains(this))
          {
             // Avoid double counting
             return;
          }

          visited.Add(this);

          // Registers a test that matches this folder's own _Entries collection by reference, so
          // changes to the folder's membership are reported to the tracker.
          tracker.AddChangedProjectLibraryCollectionTest<ProjectLibraryObjectRelationshipSet<Entity, Folder>>(list => list == _Entries);
          
          foreach (var entry in Entries)
          {
             // Recursive contexts such as nested folders share the visited set. Because that case
             // is checked first, an entry implementing both interfaces never takes the
             // non-recursive branch.
             IRecursiveQueryContext<Quotation> recursive = entry as IRecursiveQueryContext<Quotation>;
             if (recursive != null)
             {
                recursive.TrackChanges(tracker, visited);
             }
             else if (entry is IQueryContext<Quotation> nonrecursive)
             {
                nonrecursive.TrackChanges(tracker);
             }
          }
       }

       /// <summary>
       /// Unions the quotation sets of all entries that are query contexts; the HashSet collapses
       /// quotations shared by several entries, and other entries contribute nothing.
       /// </summary>
       private ISet<Quotation> GetElementsFromEntries()
       {
          var result = new HashSet<Quotation>();

          foreach (var entry in Entries)
          {
             IQueryContext<Quotation> childContext = entry as IQueryContext<Quotation>;
             if (childContext != null)
             {
                result.UnionWith(childContext.AllQueryElements);
             }
          }
          return result;
       }

       /// <summary>
       /// Null until AllQueryElements is first read, then reused for every later read.
       /// </summary>
       QueryCollection<Quotation> QuotationCache;

       /// <summary>
       /// Takes the visited set from the caller, adds this folder to it or returns nothing if it
       /// is already there, hands it on to nested folders and takes this folder out again after,
       /// so only a cycle is cut and a folder reached again in a sibling branch still counts.
       /// </summary>
       public ISet<Quotation> GetElementsWithRecursionCheck(HashSet<Guid> visited)
       {
          var result = new HashSet<Quotation>();
          // HashSet.Add returns false when this Id is already on the current path, which ends the
          // branch with an empty set.
          if (!visited.Add(Id))
          {
             return result;
          }

          // Example: A holds B and C, and both hold D. D is counted under B, removed from visited,
          // then counted again under C, with duplicates merged in the result. For A holding B
          // holding A, the inner A returns empty.
          foreach (var entry in Entries)
          {
             if (entry is IRecursiveQueryContext<Quotation> recursive)
             {
                result.UnionWith(recursive.GetElementsWithRecursionCheck(visited));
             }
             else if (entry is IQueryContext<Quotation> nonrecursive)
             {
                result.UnionWith(nonrecursive.AllQueryElements);
             }
          }
          visited.Remove(Id);
          
          return result;
       }
       #endregion

       #region Util
       /// <summary>
       /// Density and Grounding are derived values, so listeners are told to re-read both after any
       /// coding change.
       /// </summary>
       internal override void RecordCodingModification()
       {
          base.RecordCodingModification();
          RaisePropertyChanged(nameof(Density));
          RaisePropertyChanged(nameof(Grounding));
       }
       #endregion

       /// <summary>
       /// The entity type is always Folder; ContentType only describes what the entries are.
       /// </summary>
       public override EntityType EntityType => EntityType.Folder;

       /// <summary>
       /// Supported options follow the content type. Network view folders and any unlisted type
       /// offer only Members.
       /// </summary>
       public override NeighborhoodOption SupportedCollectNeighborsOptions =>
          ContentType switch
          {
             EntityType.Document => NeighborhoodOption.Common | NeighborhoodOption.Members,
             EntityType.Tag      => NeighborhoodOption.Common | NeighborhoodOption.MemberQuotations | NeighborhoodOption.Members,
             EntityType.Memo     => NeighborhoodOption.Codes | NeighborhoodOption.Common | NeighborhoodOption.Members,
             _                   => NeighborhoodOption.Members,
          };

       /// <summary>
       /// Members are the direct entries only; nested folder contents are not flattened here.
       /// </summary>
       protected override IEnumerable<Entity> CollectMembers() => Entries;

       protected override IEnumerable<Entity> CollectMemoNeighbors() => ContentType == EntityType.Memo ? Entries.OfType<Memo>() : base.CollectMemoNeighbors();
       /// <summary>
       /// Tag folders return their tag entries directly. Other folders pass the path Tag,
       /// ContentType, Quotation to the transitive helper, whose first step from this folder goes
       /// through GetNeighborsForTansitionOfType.
       /// </summary>
       protected override IEnumerable<Entity> CollectCodeNeighbors() => ContentType == EntityType.Tag ? Entries.OfType<Tag>() : TransitiveCollectEntityNeighborsOfType(EntityType.Tag, ContentType, EntityType.Quotation);
       protected override IEnumerable<Entity> CollectDocumentNeighbors() => ContentType switch
       {
          EntityType.Document => Entries.OfType<Document>(),
          EntityType.Tag      => Entries.OfType<Tag>().SelectMany(t => t.CollectNeighbors(NeighborhoodOption.Documents)),
          _                   => TransitiveCollectEntityNeighborsOfType(EntityType.Document, ContentType),
       };
       protected override IEnumerable<Entity> CollectQuotationNeighbors() => TransitiveCollectEntityNeighborsOfType(EntityType.Quotation, ContentType);
       /// <summary>
       /// Member quotations always use the Tag transition, whatever the content type, so they only
       /// yield results when the helper can step through tag entries.
       /// </summary>
       protected override IEnumerable<Entity> CollectMemberQuotations() => TransitiveCollectEntityNeighborsOfType(EntityType.Quotation, EntityType.Tag);

       protected override IEnumerable<Entity> CollectNetworkNeighbors() => ContentType == EntityType.NetworkView ? Entries.OfType<NetworkView>() : TransitiveCollectEntityNeighborsOfType(EntityType.NetworkView, ContentType);
       /// <summary>
       /// Returns the parent folder unless it is one of the project's primary folders, followed by
       /// the direct subfolders.
       /// </summary>
       protected override IEnumerable<Entity> CollectFolderNeighbors()
       {
          List<Entity> result = new List<Entity>();

          if (Folder != null)
          {
             var project = this.Library?.Project;
             // For example, if the parent's Id equals project.TagFolderId, the parent is omitted.
             // With no Library or Project, the parent is always included.
             if (project == null || (Folder.Id != project.DocumentFolderId && Folder.Id != project.TagFolderId && Folder.Id != project.MemoFolderId && Folder.Id != project.NetworkFolderId))
             {
                result.Add(Folder);
             }
          }

          result.AddRange(Entries.OfType<Folder>());
          return result;
       }

       protected override IEnumerable<Entity> GetNeighborsForTansitionOfType(EntityType transitionalType)
       {
          // Entries are offered for a transition only when the requested type matches ContentType;
          // any other type yields an empty array.
          return transitionalType == ContentType ? Entries : Array.Empty<Entity>();
       }

       protected override IEnumerable<Entity> CollectCommonNeighbors() =>
           ContentType switch
           {
              EntityType.Document => Entries.Concat(CollectCodeNeighbors()),
              EntityType.Tag      => Entries.OfType<Tag>().Concat(Entries.OfType<Tag>().Where(t => t.EffectiveType == EffectiveType.Category).SelectMany(t => t.Children)).Concat(CollectDocumentNeighbors()),
              EntityType.Memo     => Entries.Concat(CollectCodeNeighbors()).Append(this),
              _                   => Enumerable.Empty<Entity>(),
           };

       internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
       {
          base.CheckModelIntegrity(context, primaryRelationReachable);
          // On top of the base checks, an empty folder name is reported.
          context.CheckNotEmpty(this, Name, nameof(Name));
       }
       #endregion

       #region Internals
       /// <summary>Primary folder ID</summary>
       public static readonly Guid DocumentFolderId = Guid.Parse("F33FAED7-A10F-4864-9ADA-FBC1A89EA61B");
       /// <summary>Primary folder ID</summary>
       public static readonly Guid TagFolderId = Guid.Parse("F54FEDD9-7333-471F-BA5E-6087D55F43CE");

       /// <summary>Primary folder ID</summary>
       public static readonly Guid MemoFolderId = Guid.Parse("9FAB8D0E-C4FD-48C5-9F41-FCC696E7E66E");

       /// <summary>Primary folder ID</summary>
       public static readonly Guid NetworkFolderId = Guid.Parse("3EE1F43C-9042-4D15-BFE5-4086F53CE77A");

       /// <summary>Property existence helper object.</summary>
       public new class Properties : Entity.Properties
       {
          #region Constants

          /// <summary>
          /// Gets the ContentType property definition.
          /// </summary>
          internal static readonly Properties.ContentTypePropertyDefinition ContentTypeProperty = AtlasModelDefinition.Current.Folder.ContentTypeProperty;
          #endregion

          #region PropertyDefinition classes

          /// <summary>
          /// ContentType property definition of Folder.
          /// </summary>
          public sealed class ContentTypePropertyDefinition
                : PropertyDefinition<Folder, Properties, EntityType>
          {
             /// <summary>
             /// Gets the class definition of Folder.
             /// </summary>
             public FolderDefinition Class { get; }

             /// <summary>
             /// Constructor.
             /// </summary>
             /// <param name="class">Class definition to which this property definition belongs.</param>
             internal ContentTypePropertyDefinition(FolderDefinition @class)
                    : base(@class, "ContentType")
             {
                // Keeps the owning class definition alongside the base registration under the name
                // "ContentType".
                Class = @class;
             }

             protected override EntityType GetPropertyValue(Folder propertyObject,
                                                           Properties propertyStorage,
                                                           Transaction transaction     )
             {
                // Reads the value from the storage object, not from the folder; the folder and
                // transaction arguments are not used.
                return propertyStorage.ContentType;
             }

             protected override void SetPropertyValue(Folder propertyObject,
                                                      Properties propertyStorage,
                                                      Transaction transaction,
                                                      EntityType value)
             {
                // Writes straight into the storage field; no validation of the entity type happens
                // here.
                propertyStorage.ContentType = value;
             }
          }

          /// <summary>
          /// Entries relation definition of Folder.
          /// </summary>
          public sealed class EntriesRelationDefinition
                : OneToManyRelationDefinition<Folder, Entity>
          {
             /// <summary>
             /// Gets the class definition of Folder.
             /// </summary>
             public FolderDefinition Class { get; }

             /// <summary>
             /// Gets the related class definition of the relation.
             /// </summary>
             public EntityDefinition RelatedClass { get; }

             /// <summary>
             /// Gets the inverse relation of the defined many-to-one relation.
             /// </summary>
             public override IManyToOneRelationDefinition<Entity, Folder> RelatedRelation => RelatedClass.FolderRelation;


             internal EntriesRelationDefinition(FolderDefinition @class)
                   : base(@class, "Entries", @class.Model.Entity)
             {
                Class = @class;
                // The related class is the Entity definition, whose FolderRelation serves as the
                // inverse of this one-to-many relation.
                RelatedClass = @class.Model.Entity;
             }

             /// <summary>
             /// Gets the related objects read-only list of the specified object.
             /// </summary>
             public override ModelOneToManySet<Entity, Folder> GetRelatedObjects(Folder @object)
             {
                // A null folder is rejected; otherwise the folder's backing set itself is
                // returned, not a copy.
                Contract.RequiresNotNull(@object, "object");
                return @object._Entries;
             }
          }
          #endregion

          #region Constructors
          public Properties()
          {
          }
          #endregion
          
          #region Fields
          /// <summary>
          /// Written and read only through ContentTypePropertyDefinition.
          /// </summary>
          private EntityType ContentType;

          #endregion
       }

       protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
       {
          // The storage must be Folder.Properties, because ContentTypePropertyDefinition reads its
          // ContentType field.
          return new Properties();
       }
       #endregion

       #region Properties
       /// <summary>Gets or sets Folder content type</summary>
       public EntityType ContentType
       {
          // Goes through ContentTypeProperty, which reads and writes the field in the storage
          // created by CreatePropertyStorage.
          get { return GetProperty<Folder, EntityType>(Folder.Properties.ContentTypeProperty); }
          set { SetProperty<Folder, EntityType>(Folder.Properties.ContentTypeProperty, value); }
       }
       #endregion

       #region Sets

       /// <summary>
       /// Gets the class definition of Folder.
       /// </summary>
       public new FolderDefinition Definition => (FolderDefinition)DefinitionOverride;

       /// <summary>
       /// Gets the definition for the class defining this project library object.
       /// </summary>
       private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.Folder;

       /// <summary>
       /// List of referenced entries (for content type folder: Documents, Tags, Memos).
       /// </summary>
       [NotMapped]
       public ProjectLibraryObjectRelationshipSet<Entity, Folder> Entries => _Entries;
       #endregion

       #region Collection access helper(s)
       protected override void InitializeCollectionProperties()
       {
          base.InitializeCollectionProperties();
          // The relationship set is created after the base collections and is bound to this folder
          // and to Definition.EntriesRelation.
          _Entries = new ProjectLibraryObjectRelationshipSet<Entity, Folder>(this, this.Definition.EntriesRelation);
       }

       /// <summary>
       /// Visits the base part first, then each entry as a primary object, passing this folder
       /// along with it.
       /// </summary>
       internal override void AcceptPrimary(ProjectVisitorHelper visitor)
       {
          base.AcceptPrimary(visitor);
          foreach (var e in Entries)
          {
             visitor.VisitPrimary(e, this);
          }
       }

       // Set up backing fields.
       [NotMapped]
       private ProjectLibraryObjectRelationshipSet<Entity, Folder> _Entries;
       #endregion
    }
}

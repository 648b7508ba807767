using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel;

/// <summary>
/// Abstract base class of of all (thin or thick) entities that can be linked: <see cref="Tag"/>, <see cref="Document"/>,
/// <see cref="Quotation"/>, <see cref="Memo"/>, <see cref="NetworkView"/>, and their thick subclasses (but not <see cref="Link"/>)
/// </summary>
[InternalDoNotObfuscate]
public abstract class Entity : ProjectLibraryObject, IEntity, INamedObject, IEntityTree
{

  public abstract EntityType EntityType { get; }

  /// <summary>
  /// A null or empty name yields "?". Otherwise the first character is upper-cased with the current
  /// culture.
  /// </summary>
  public string NameFirstChar => Name is not { Length: > 0 } name ? "?".NlsNeutral() : name[0].ToString().ToUpper();

  public bool HasOutgoingLinks => OutgoingLinks.Count > 0;
  public bool HasIncomingLinks => IncomingLinks.Count > 0;

  /// <summary>
  /// If true, users are allowed to add this entity type to a group by drag-and-drop in the project explorer.
  /// Override <see cref="Groups"/> as well as <see cref="CollectNeighbors(EntityType[])"/> if you change this property.
  /// </summary>
  internal virtual bool CanBeGrouped() => false;

  /// <summary>
  /// Returns the groups that host this entity as a member, ie all groups that link to this one.
  /// Should be overridden by all entities that override <see cref="CanBeGrouped"/>.
  /// </summary>
  public virtual IEnumerable<Group> Groups() => !CanBeGrouped()
    ? new HashSet<Group>()
    : Library.Project.Groups().Where(g => g.EntityType == EntityType.Group).Where(_ => false);

  protected Entity(InstantiationReason reason, Guid id, string name, User author, User owner) : base(reason, id)
  {
    if (reason == InstantiationReason.Construction)
    {
      // Construction-time instances return before anything is set, so ChangeLog, Name, Owner and
      // the creation record stay empty here and must be filled in by whatever completes
      // initialization later.
      return; // postponing the constructor logic to after initialization
    }

    // ChangeLog must exist before RecordCreation below, which writes into it and raises
    // notifications that read it.
    ChangeLog = new ChangeLog(reason);
    Name = name;
    // Runs after Name is set but before the creation record and Owner, so overrides can read Name
    // but must not rely on Creator, Author or Owner.
    InitializeProperties();
    // A null author leaves the change log without a creation entry; the caller can add one later
    // with RecordCreation(author, timestamp).
    if (author != null)
    {
      RecordCreation(author);
    }
    Owner = owner;
  }

  protected virtual void InitializeProperties()
  {
    // empty hook to be overridden
  }

  #region Neighborhood

  public virtual NeighborhoodOption SupportedCollectNeighborsOptions => NeighborhoodOption.None;

  /// <summary>
  /// As long as this does not call <see cref="ProjectViewModel.CollectProjectElements"/> it can be run on a background thread.
  /// </summary>
  public IEnumerable<Entity> CollectNeighbors(NeighborhoodOption options)
  {
    switch (options)
    {
      case NeighborhoodOption.Documents:
        return CollectDocumentNeighbors();
      case NeighborhoodOption.Codes:
        return CollectCodeNeighbors();
      case NeighborhoodOption.Quotations:
        return CollectQuotationNeighbors();
      case NeighborhoodOption.Memos:
        return CollectMemoNeighbors();
      case NeighborhoodOption.CodedMemos:
        return CollectCodedMemosNeighbors();
      case NeighborhoodOption.Sources:
        return CollectSourcesNeighbors();
      case NeighborhoodOption.Networks:
        return CollectNetworkNeighbors();
      case NeighborhoodOption.LinkedGroups:
        return CollectLinkedGroups();
      case NeighborhoodOption.Folders:
        return CollectFolderNeighbors();
      case NeighborhoodOption.Common:
        return CollectCommonNeighbors();
      case NeighborhoodOption.MemberCodes:
        return CollectMemberCodes();
      case NeighborhoodOption.MemberQuotations:
        return CollectMemberQuotations();
      case NeighborhoodOption.Groups:
        return CollectHostingGroups();
      case NeighborhoodOption.Members:
        return CollectMembers();
      default:
        // Options without a case, including None and the sentinel, yield an empty sequence rather
        // than throwing.
        return [];
    }
  }

  #region Collect single types

  /// <summary>
  /// Default: Linked entities of type <see cref="EntityType.Document"/>.
  /// </summary>
  protected virtual IEnumerable<Entity> CollectDocumentNeighbors() => CollectNeighbors(EntityType.Document);

  /// <summary>
  /// Linked entities of type <see cref="EntityType.Memo"/> that are associated with a <see cref="EntityType.Code"/>.
  /// </summary>
  protected virtual IEnumerable<Entity> CollectCodedMemosNeighbors() => [];

  /// <summary>
  /// The sources of a memo are the objects that were coded.
  /// </summary>
  protected virtual IEnumerable<Entity> CollectSourcesNeighbors() => [];

  /// <summary>
  /// Default: Linked entities of type <see cref="EntityType.Tag"/>.
  /// </summary>
  protected virtual IEnumerable<Entity> CollectCodeNeighbors() => CollectNeighbors(EntityType.Tag);

  /// <summary>
  /// Default: Linked entities of type <see cref="EntityType.Quotation"/>.
  /// </summary>
  protected virtual IEnumerable<Entity> CollectQuotationNeighbors() => CollectNeighbors(EntityType.Quotation);

  /// <summary>
  /// Default: Linked entities of type <see cref="EntityType.Memo"/>.
  /// </summary>
  protected virtual IEnumerable<Entity> CollectMemoNeighbors() => CollectLinkedEntitiesOfType(EntityType.Memo);

  /// <summary>
  /// Default: Linked entities of type <see cref="EntityType.NetworkView"/>.
  /// </summary>
  protected virtual IEnumerable<Entity> CollectNetworkNeighbors() => CollectLinkedEntitiesOfType(EntityType.NetworkView);

  /// <summary>
  /// Default: Linked entities of type <see cref="EntityType.Group"/>.
  /// </summary>
  protected virtual IEnumerable<Entity> CollectLinkedGroups() => CollectLinkedEntitiesOfType(EntityType.Group);

  /// <summary>
  /// Default: Linked entities of type <see cref="EntityType.Folder"/>.
  /// </summary>
  protected virtual IEnumerable<Entity> CollectFolderNeighbors() => CollectLinkedEntitiesOfType(EntityType.Folder);

  #endregion Collect single types

  #region Collect multiple types

  protected virtual IEnumerable<Entity> CollectCommonNeighbors()
  {
    // A set, because the same entity can be reached through several options, for example as a
    // quotation neighbour and as a member quotation; it is returned only once.
    var result = new HashSet<Entity>();
    WithCommonImportNeighborsOptionsDo(option => result.AddRange(CollectNeighbors(option)));
    return result;
  }

  private void WithCommonImportNeighborsOptionsDo(Action<NeighborhoodOption> action)
  {
    // Distinct: several names stand for one option, and each option is collected once.
    foreach (var option in Enum.GetValues<NeighborhoodOption>().Distinct())
    {
      if (option == NeighborhoodOption.None)
      {
        continue;
      }

      // This relies on Enum.GetValues returning values in ascending order. Every option at or
      // above DetachedSentinel is left out of the common set, so options meant only for explicit
      // requests must be declared after the sentinel.
      if (option >= NeighborhoodOption.DetachedSentinel)
      {
        break;
      }

      // Treats NeighborhoodOption as a flag set: an option is collected only when its bits are all
      // contained in SupportedCollectNeighborsOptions. With the default None, no option is visited
      // and the result is empty.
      if (!SupportedCollectNeighborsOptions.HasFlag(option))
      {
        continue;
      }

      action(option);
    }
  }

  #endregion Collect multiple types

  #region Member types

  protected virtual IEnumerable<Entity> CollectMemberQuotations() => CollectNeighbors(EntityType.Quotation);

  protected virtual IEnumerable<Entity> CollectMemberCodes() => CollectNeighbors(EntityType.Tag);

  protected virtual IEnumerable<Entity> CollectHostingGroups() => Groups();

  protected virtual IEnumerable<Entity> CollectMembers() => [];

  #endregion Member types

  public IEnumerable<Entity> Neighbors => GetNeighbors();

  /// <summary>
  /// Returns the neighbors of this item, i.e. all entities to which this one is connected by links.
  /// Notice that this collection contains both the target items of all outgoing links and
  /// the source items of all incomind links.
  /// </summary>
  public virtual IEnumerable<Entity> GetNeighbors() => CollectNeighbors([EntityType.Group]);

  public ISet<Entity> CollectNeighbors(EntityType[] exclude)
  {
    ISet<Entity> result = new HashSet<Entity>();
    CollectNeighbors(result, exclude);
    return result;
  }

  public ISet<Entity> CollectNeighbors(EntityType requestedType)
  {
    // This builds an exclusion list rather than an inclusion test, so only these six types are
    // ever filtered out. For a requested Tag, the other five are excluded and tags come back
    // together with any linked type not on this list, such as folders. For a type not on the list,
    // all six are excluded.
    var exclude = new List<EntityType> { EntityType.Tag, EntityType.Document, EntityType.Memo, EntityType.Quotation, EntityType.Group, EntityType.NetworkView };
    if (exclude.Contains(requestedType))
    {
      exclude.Remove(requestedType);
    }

    return CollectNeighbors(exclude.ToArray());
  }

  #region Transitive neighborhood

  public IReadOnlyCollection<Entity> TransitiveCollectEntityNeighborsOfType(EntityType requestedType, params EntityType[] transitionalTypes)
  {
    HashSet<Entity> results = [];
    TransitiveCollectEntityNeighborsOfType(results, requestedType, transitionalTypes);
    return results;
  }

  /// <summary>
  /// This walks one hop per transitional type and then takes the requested type from direct links
  /// of the last hop. For example, requestedType Tag with transitions [Document, Quotation] goes
  /// from here to linked documents, then to their quotations, then to the tags linked to those
  /// quotations. An empty transition list returns only direct neighbours of the requested type.
  /// </summary>
  public void TransitiveCollectEntityNeighborsOfType(ISet<Entity> entities, EntityType requestedType, IEnumerable<EntityType> transitionalTypes)
  {
    if (!transitionalTypes.Any())
    {
      entities.AddRange(CollectLinkedEntitiesOfType(requestedType));
      return;
    }

    var transitionalType = transitionalTypes.First();
    var restOfTransitions = transitionalTypes.Skip(1);

    // No visited set is needed: the depth is bounded by the number of transitional types.
    // Duplicates reached along several paths collapse in the shared result set.
    foreach (var neighbor in GetNeighborsForTansitionOfType(transitionalType))
    {
      neighbor.TransitiveCollectEntityNeighborsOfType(entities, requestedType, restOfTransitions);
    }
  }

  /// <summary>
  /// This is the hook subclasses override when a hop should follow something other than plain links
  /// of that type, for example group membership.
  /// </summary>
  protected virtual IEnumerable<Entity> GetNeighborsForTansitionOfType(EntityType transitionalType) => CollectNeighbors(transitionalType);

  #endregion

  /// <summary>
  /// Collecty linked entities of a given type *within a single node* (ie. only uses direct links).
  /// </summary>
  public IReadOnlyCollection<Entity> CollectLinkedEntitiesOfType(EntityType requestedType)
  {
    HashSet<Entity> result = [];

    // Collect directly linked objects of the requested type
    OutgoingTargetWhere(result, lnk => lnk.TargetType == requestedType, false);
    IncomingSourceWhere(result, lnk => lnk.SourceType == requestedType, false);

    return result;
  }

  protected virtual void CollectNeighbors(ISet<Entity> neighbors, EntityType[] exclude)
  {
    Contract.RequiresNotNull(neighbors, nameof(neighbors));
    Contract.RequiresNotNull(exclude, nameof(exclude));

    // The filter tests the type recorded on the link (TargetType or SourceType), not the
    // EntityType of the entity at the other end.
    OutgoingTargetWhere(neighbors, lnk => !exclude.Contains(lnk.TargetType), false);
    IncomingSourceWhere(neighbors, lnk => !exclude.Contains(lnk.SourceType), false);
  }

  /// <summary>
  /// Returns all neighbors of this item that are of the specified type.
  /// </summary>
  /// <param name="entityType">The type of the neighboring items to be returned.</param>
  /// <returns>All neighbors of the specified type, ie. only those that are linked either by outgoing or incoming links.</returns>
  public IEnumerable<Entity> GetNeighbors(EntityType entityType)
  {
    var entityTypes = new HashSet<EntityType> { entityType };
    return GetNeighbors(entityTypes);
  }

  /// <summary>
  /// Returns the neighbors (see <see cref="GetNeighbors()"/>) whose entity type is one of the specified types.
  /// </summary>
  /// <param name="entityTypes">The types of the neighboring items to be returned.</param>
  /// <returns>The neighbors of this item that have one of the specified types.</returns>
  public IEnumerable<Entity> GetNeighbors(IEnumerable<EntityType> entityTypes)
      => GetNeighbors().Where(n => entityTypes.Contains(n.EntityType));

  /// <summary>
  /// Returns true if this item's <see cref="GetNeighbors()"/> includes the specified item.
  /// Returns false if they are only indirectly linked.
  /// </summary>
  public bool HasDirectLinkWith(Entity entity) => GetNeighbors().Contains(entity);

  /// <summary>
  /// Returns true if this item has any indirect link to the specified item.
  /// This includes (by definition) this item's <see cref="GetNeighbors()"/>.
  /// </summary>
  public bool HasLinkWith(Entity entity)
      => HasLinkWith(entity, new HashSet<Entity> { this });

  /// <summary>
  /// The visited set makes cycles terminate: HashSet.Add returns false for an entity already seen,
  /// which stops the descent before the recursive call. The search stops at the first path found.
  /// </summary>
  private bool HasLinkWith(Entity entity, ISet<Entity> visited)
      => HasDirectLinkWith(entity) || GetNeighbors().Any(n => visited.Add(n) && n.HasLinkWith(entity, visited));

  #endregion Neighborhood

  #region Change logging

  public bool HasModification => ChangeLog.HasModification;

  public DateTime CreationTimestamp => ChangeLog.CreationTimestamp;

  public DateTime ModificationTimestamp => ChangeLog.ModificationTimestamp;

  /// <summary>
  /// Zeitpunkt der letzte Änderung oder, falls es keine Änderungen vorgenommen wurden, die Zeit der Erstellung.
  /// </summary>
  public DateTime CreationOrModificationTimestamp => HasModification ? ModificationTimestamp : CreationTimestamp;

  /// <summary>
  /// Benutzer, der die letzten Änderungen vorgenommen oder (falls es keine Änderungen vorgenommen wurden) der Entität erstellt hat.
  /// </summary>
  public User Author => HasModification ? ChangeLog.ModificationUser : ChangeLog.CreationUser;

  public User Creator => ChangeLog.CreationUser;

  /// <summary>
  /// Registriert die Erstellung der Entität mit der aktuellem Zeitpunkt.
  /// </summary>
  /// <param name="author">Benutzer, der die Entität erstellt hat.</param>
  internal void RecordCreation(User author)
  {
    ChangeLog.RecordCreation(author);
    // Every recording can switch HasModification from false to true, which changes what Author and
    // CreationOrModificationTimestamp return, so all three are raised together.
    RaisePropertyChanged(nameof(HasModification));
    RaisePropertyChanged(nameof(Author));
    RaisePropertyChanged(nameof(CreationOrModificationTimestamp));
  }

  /// <summary>
  /// Registriert die Erstellung der Entität mit der angegebenen Zeitstempel.
  /// </summary>
  /// <param name="author">Benutzer, der die Entität erstellt hat.</param>
  /// <param name="timestamp">Zeikpunkt der Erstellung.</param>
  public void RecordCreation(User author, DateTime timestamp)
  {
    ChangeLog.RecordCreation(author, timestamp);
    RaisePropertyChanged(nameof(HasModification));
    RaisePropertyChanged(nameof(Author));
    RaisePropertyChanged(nameof(CreationOrModificationTimestamp));
  }

  /// <summary>
  /// Registriert ein Veränderung der Entität mit der aktuellem Zeitpunkt.
  /// </summary>
  /// <param name="author">Benutzer, der das Element geändert hat.</param>
  internal void RecordModification(User author)
  {
    ChangeLog.RecordModification(author);
    RaisePropertyChanged(nameof(HasModification));
    RaisePropertyChanged(nameof(Author));
    RaisePropertyChanged(nameof(CreationOrModificationTimestamp));
  }

  /// <summary>
  /// Registriert ein Veränderung der Entität mit der angegebenen Zeitstempel.
  /// </summary>
  /// <param name="author">Benutzer, der das Element geändert hat.</param>
  /// <param name="timestamp">Zeikpunkt der Bearbeitung.</param>
  public void RecordModification(User author, DateTime timestamp)
  {
    ChangeLog.RecordModification(author, timestamp);
    RaisePropertyChanged(nameof(HasModification));
    RaisePropertyChanged(nameof(Author));
    RaisePropertyChanged(nameof(CreationOrModificationTimestamp));
  }

  #endregion Change logging

  #region Comments

  public bool HasComments => Comment != null;

  internal void SetComment(Comment comment, User user = null, bool signalCommentPropertyChanged = false)
  {
    // The flag is captured before the assignment so that HasComments is raised only when it
    // actually flips, for example from null to a comment.
    var hasComments = HasComments;
    Comment = comment;

    if (user != null)
    {
      // RecordModification raises Author and timestamp notifications itself, whatever the value of
      // signalCommentPropertyChanged.
      RecordModification(user);
    }

    // Without the signal flag, Comment and HasComments change silently. Callers that bind to them
    // must pass true.
    if (!signalCommentPropertyChanged)
    {
      return;
    }

    if (hasComments != HasComments)
    {
      RaisePropertyChanged(nameof(HasComments));
    }

    // The comment property itself changes here; so trigger the respective change
    RaisePropertyChanged(nameof(Comment));
  }

  internal void DeleteComment(User user, bool signalCommentPropertyChanged)
  {
    var hasComments = HasComments;
    // Deleting when no comment exists still records a modification if a user is given. HasComments
    // is then not raised, because it did not change.
    Comment = null;

    if (user != null)
    {
      RecordModification(user);
    }

    if (!signalCommentPropertyChanged)
    {
      return;
    }

    if (hasComments != HasComments)
    {
      RaisePropertyChanged(nameof(HasComments));
    }

    // The comment property itself changes here; so trigger the respective change
    RaisePropertyChanged(nameof(Comment));
  }

  public void WithRelevantCommentDo(Action<Comment> action)
  {
    if (!HasComments)
    {
      return;
    }

    // The second check hands the action a non-null local. The action runs at most once, and never
    // when there is no comment.
    if (Comment is { } comment)
    {
      action(comment);
    }
  }

  #endregion Comments

  #region Link neighborhood handling

  public IEnumerable<T> IncomingSourceWhere<T>(Func<Link, bool> filter, bool recursive) where T : Entity
  {
    HashSet<T> collector = [];
    IncomingSourceWhere(collector, filter, recursive);

    return collector;
  }

  public IEnumerable<T> IncomingSourceWhere<T>(Func<Link, bool> filter) where T : Entity
    => IncomingSourceWhere<T>(filter, recursive: true);

  /// <param name="collector">Item the second occurance of which should be stopped from being inlcuded.</param>
  public void IncomingSourceWhere<T>(ISet<T> collector, Func<Link, bool> filter, bool recursive) where T : Entity
  {
    // The filter runs first and sees every link, including those whose end is already collected or
    // is not a T.
    var links =
        from lnk in IncomingLinks
        where filter(lnk) && !collector.Contains(lnk.Source) && lnk.Source is T
        select (T)lnk.Source;

    // The query is materialized before UnionWith because it reads the collector. Enumerating it
    // lazily after the set is modified would drop the very entities just added and break the
    // recursion below.
    var matchingLinks = links.ToList();
    collector.UnionWith(matchingLinks);

    if (!recursive)
    {
      return;
    }

    // Only entities newly added in this step are recursed into. The collector therefore doubles as
    // the visited set, and a cycle of links ends once every member has been added.
    foreach (
        // recursive call, with the source of the matching links
        var l in matchingLinks
    )
    {
      l.IncomingSourceWhere(collector, filter, true);
    }
  }

  public IEnumerable<T> OutgoingTargetWhere<T>(Func<Link, bool> filter) where T : Entity
    => OutgoingTargetWhere<T>(filter, recursive: true);

  public IEnumerable<T> OutgoingTargetWhere<T>(Func<Link, bool> filter, bool recursive) where T : Entity
  {
    HashSet<T> collector = [];
    OutgoingTargetWhere(collector, filter, recursive);
    return collector;
  }

  /// <param name="collector">Item the second occurance of which should be stopped from being inlcuded.</param>
  /// <param name="filter">A predicate to test a link on.</param>
  public void OutgoingTargetWhere<T>(ISet<T> collector, Func<Link, bool> filter, bool recursive) where T : Entity
  {
    var links =
        from lnk in OutgoingLinks
        where filter(lnk) && !collector.Contains(lnk.Target) && lnk.Target is T
        select (T)lnk.Target;

    // This is materialized before UnionWith for the same reason as the incoming variant: the query
    // reads the collector it is about to change.
    var matchingLinks = links.ToList();
    collector.UnionWith(matchingLinks);

    if (!recursive)
    {
      return;
    }

    // The recursion starts only from newly added targets, so cyclic outgoing chains still
    // terminate.
    foreach (
        // recursive call, with the target of the matching links
        var l in matchingLinks
    )
    {
      l.OutgoingTargetWhere(collector, filter, true);
    }
  }

  #endregion Link neighborhood handling

  #region Coding changes

  internal virtual void RecordCodingModification()
  {
    TriggerNeighborshipModification();
  }

  internal void TriggerNeighborshipModification()
  {
    // Listeners on Neighbors are told to re-read; nothing is cached here, and Neighbors recomputes
    // on each access.
    RaisePropertyChanged(nameof(Neighbors));
  }

  #endregion Coding changes

  #region Change tracking

  /// <summary>
  /// returns all descendants (ie all links in subtree below this node, also through groups)
  /// </summary>
  public IReadOnlySet<Entity> GetDescendants() => new DescendantCollector().GetDescendants(this);

  public bool HasDescendant(Entity entity)
  {
    if (entity == null)
    {
      return false;
    }

    // An entity counts as its own descendant, so a move or nesting check that uses this will
    // reject placing an item under itself. Null is never a descendant.
    if (this == entity)
    {
      return true;
    }

    return GetDescendants().Contains(entity);
  }

  #endregion Change tracking

  public virtual string Format(EntityStringFormat format) => EntityFormatter.FormatEntity(this, format);

  public string Format() => Format(EntityStringFormat.Default);

  /// <summary>
  /// Creates a single-line string representation that reveals the type of this object
  /// <see cref="EntityType"/> the item's <see cref="Name"/> and the <see cref="ProjectLibraryObject.Id"/>.
  /// Intented for debugging purposes only.
  /// </summary>
  public override string ToStringOverride()
      => string.Format("{0}: {1} [{2}] #{3:X8}".NlsNeutral(), EntityType, Name, Id, RuntimeHelpers.GetHashCode(this));

  #region Integrity

  internal override void CheckDataIntegrity(IntegrityCheckContext context)
  {
    base.CheckDataIntegrity(context);

    // Only the stored ids are checked against the repository here. The resolved objects and
    // deletion state are checked in the model passes below.
    context.CheckItemExists<ChangeLog>(this, ChangeLogId, nameof(ChangeLogId));
    context.CheckItemExists<ColorDefinition>(this, ColorDefinitionId, nameof(ColorDefinitionId));
    context.CheckItemExists<Comment>(this, CommentId, nameof(CommentId));
    context.CheckItemExists<User>(this, OwnerId, nameof(OwnerId));
    context.CheckItemExists<Folders.Folder>(this, FolderId, nameof(FolderId));
  }

  internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
  {
    base.CheckModelIntegrity(context, primaryRelationReachable);

    // Every entity must own a change log once initialized, because Author, Creator and the
    // timestamps dereference it without a null check.
    context.CheckNotNull(this, ChangeLog, nameof(ChangeLog));
  }

  internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
  {
    base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

    context.CheckReferenceToDeletedObject(this, primaryRelationReachable, ColorDefinition, nameof(ColorDefinition));
    context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Comment, nameof(Comment));
    context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Owner, nameof(Owner));
    // Network view nodes are checked like the single references: a node referring to this entity
    // must not be deleted while this entity is reachable.
    context.CheckReferenceToDeletedObject(this, primaryRelationReachable, NetworkViewNodes, nameof(NetworkViewNodes));
    context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Folder, nameof(Folder));
  }

  #endregion Integrity

  #region Strongly-typed properties

  #pragma warning disable S4275 // Getters and setters should access the expected fields
  /// <summary>
  /// The cast holds because DefinitionOverride always returns the Entity definition of the current
  /// model for this class.
  /// </summary>
  public EntityDefinition Definition => (EntityDefinition)DefinitionOverride;
  #pragma warning restore S4275 // Getters and setters should access the expected fields

  #region Properties

  public string Name
  {
    get => GetProperty(Properties.NameProperty);
    set => SetProperty(Properties.NameProperty, value);
  }

  #endregion

  #region Primitive Properties

  #endregion

  #region ObjectReference Properties

  /// <summary>
  /// Gets the value of the "ChangeLogId" property.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public Guid ChangeLogId
  {
    get => GetProperty(Properties.ChangeLogIdProperty);
    private set => SetProperty(Properties.ChangeLogIdProperty, value);
  }

  /// <summary>
  /// Gets the object referenced by the "ChangeLog" property.
  /// </summary>
  [NotMapped]
  public ChangeLog ChangeLog
  {
    get => GetProperty(Properties.ChangeLogProperty);
    private set => SetProperty(Properties.ChangeLogProperty, value);
  }

  /// <summary>
  /// Gets the value of the "ColorDefinitionId" property.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public Guid ColorDefinitionId
  {
    get => GetProperty(Properties.ColorDefinitionIdProperty);
    private set => SetProperty(Properties.ColorDefinitionIdProperty, value);
  }

  /// <summary>
  /// Gets or sets the object referenced by the "ColorDefinition" property.
  /// </summary>
  [NotMapped]
  public ColorDefinition ColorDefinition
  {
    get => GetProperty(Properties.ColorDefinitionProperty);
    set => SetProperty(Properties.ColorDefinitionProperty, value);
  }

  /// <summary>
  /// Gets the value of the "CommentId" property.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public Guid CommentId
  {
    get => GetProperty(Properties.CommentIdProperty);
    private set => SetProperty(Properties.CommentIdProperty, value);
  }

  /// <summary>
  /// Gets the object referenced by the "Comment" property.
  /// </summary>
  [NotMapped]
  public Comment Comment
  {
    get => GetProperty(Properties.CommentProperty);
    private set => SetProperty(Properties.CommentProperty, value);
  }

  /// <summary>
  /// Gets the value of the "FolderId" property.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public Guid FolderId
  {
    get => GetProperty(Properties.FolderIdProperty);
    private set => SetProperty(Properties.FolderIdProperty, value);
  }

  /// <summary>
  /// Gets or sets the object referenced by the "Folder" property.
  /// </summary>
  [NotMapped]
  public Folders.Folder Folder
  {
    get => GetProperty(Properties.FolderProperty);
    set => SetProperty(Properties.FolderProperty, value);
  }

  /// <summary>
  /// Gets the value of the "OwnerId" property.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public Guid OwnerId
  {
    get => GetProperty(Properties.OwnerIdProperty);
    private set => SetProperty(Properties.OwnerIdProperty, value);
  }

  /// <summary>
  /// Gets or sets the object referenced by the "Owner" property.
  /// </summary>
  [NotMapped]
  public User Owner
  {
    get => GetProperty(Properties.OwnerProperty);
    set => SetProperty(Properties.OwnerProperty, value);
  }

  #endregion

  #region ObjectList Properties

  #endregion

  #region ReferenceSet Properties

  #endregion ReferenceSet Properties

  #region Relationships

  [NotMapped]
  private ProjectLibraryObjectRelationshipSet<Link, Entity> _IncomingLinks;
  /// <summary>
  /// Gets the objects referencing this object through the "Link.Target" property.
  /// </summary>
  [NotMapped]
  public IReadOnlyModelSet<Link> IncomingLinks => _IncomingLinks;

  [NotMapped]
  private ProjectLibraryObjectRelationshipSet<NetworkViewNode, Entity> _NetworkViewNodes;
  /// <summary>
  /// Gets the objects referencing this object through the "NetworkViewNode.Entity" property.
  /// </summary>
  [NotMapped]
  public ProjectLibraryObjectRelationshipSet<NetworkViewNode, Entity> NetworkViewNodes => _NetworkViewNodes;

  [NotMapped]
  private ProjectLibraryObjectRelationshipSet<Link, Entity> _OutgoingLinks;
  /// <summary>
  /// Gets the objects referencing this object through the "Link.Source" property.
  /// </summary>
  [NotMapped]
  public IReadOnlyModelSet<Link> OutgoingLinks => _OutgoingLinks;

  #endregion Relationships

  #region Framework Stuff

  private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.Entity;

  protected override PropertyObject.Properties CreatePropertyStorage() => new Properties();

  protected override void InitializeCollectionProperties()
  {
    base.InitializeCollectionProperties();

    // The three relation sets are created here, not in the constructor, so they exist even for
    // instances built with the construction reason. Each set is bound to its relation definition,
    // which ties it to Link.Target, NetworkViewNode.Entity and Link.Source respectively.
    _IncomingLinks = new ProjectLibraryObjectRelationshipSet<Link, Entity>(this, Definition.IncomingLinksRelation);
    _NetworkViewNodes = new ProjectLibraryObjectRelationshipSet<NetworkViewNode, Entity>(this, Definition.NetworkViewNodesRelation);
    _OutgoingLinks = new ProjectLibraryObjectRelationshipSet<Link, Entity>(this, Definition.OutgoingLinksRelation);
  }

  internal override void AcceptPrimary(ProjectVisitorHelper visitor)
  {
    base.AcceptPrimary(visitor);

    // The change log, the comment and all links are visited as primary, meaning they belong to
    // this entity. Colour, owner and network view nodes are only referenced and are visited as
    // secondary.
    visitor.VisitPrimary(ChangeLog, this);
    visitor.VisitPrimary(Comment, this);
    foreach (var item in IncomingLinks)
    {
      visitor.VisitPrimary(item, this);
    }

    foreach (var item in OutgoingLinks)
    {
      visitor.VisitPrimary(item, this);
    }
  }

  internal override void AcceptSecondary(ProjectVisitorHelper visitor)
  {
    base.AcceptSecondary(visitor);

    visitor.VisitSecondary(ColorDefinition, this);
    foreach (var item in NetworkViewNodes)
    {
      visitor.VisitSecondary(item, this);
    }

    visitor.VisitSecondary(Owner, this);
  }

  #endregion Framework Stuff

  public new class Properties : ProjectLibraryObject.Properties
  {
    /// <summary>
    /// The new modifier hides the base NameProperty so that Entity uses its own definition from the
    /// model.
    /// </summary>
    internal new static readonly NamePropertyDefinition NameProperty = AtlasModelDefinition.Current.Entity.NameProperty;

    private string Name;

    internal static readonly ChangeLogIdPropertyDefinition ChangeLogIdProperty = AtlasModelDefinition.Current.Entity.ChangeLogIdProperty;

    private Guid ChangeLogId;

    internal static readonly ChangeLogRelationDefinition ChangeLogProperty = AtlasModelDefinition.Current.Entity.ChangeLogRelation;

    private ObjectReference<ChangeLog> ChangeLog;

    internal static readonly ColorDefinitionIdPropertyDefinition ColorDefinitionIdProperty = AtlasModelDefinition.Current.Entity.ColorDefinitionIdProperty;

    private Guid ColorDefinitionId;

    internal static readonly ColorDefinitionRelationDefinition ColorDefinitionProperty = AtlasModelDefinition.Current.Entity.ColorDefinitionRelation;

    private ObjectReference<ColorDefinition> ColorDefinition;

    internal static readonly CommentIdPropertyDefinition CommentIdProperty = AtlasModelDefinition.Current.Entity.CommentIdProperty;

    private Guid CommentId;

    internal static readonly CommentRelationDefinition CommentProperty = AtlasModelDefinition.Current.Entity.CommentRelation;

    private ObjectReference<Comment> Comment;

    internal static readonly FolderIdPropertyDefinition FolderIdProperty = AtlasModelDefinition.Current.Entity.FolderIdProperty;

    private Guid FolderId;

    internal static readonly FolderRelationDefinition FolderProperty = AtlasModelDefinition.Current.Entity.FolderRelation;

    private ObjectReference<Folders.Folder> Folder;

    internal static readonly OwnerIdPropertyDefinition OwnerIdProperty = AtlasModelDefinition.Current.Entity.OwnerIdProperty;

    private Guid OwnerId;

    internal static readonly OwnerRelationDefinition OwnerProperty = AtlasModelDefinition.Current.Entity.OwnerRelation;

    private ObjectReference<User> Owner;

    public sealed class ChangeLogIdPropertyDefinition : ManyToOneIdPropertyDefinition<Entity, Properties>
    {
      public EntityDefinition Class { get; }

      internal ChangeLogIdPropertyDefinition(EntityDefinition @class) : base(@class, "ChangeLogId")
      {
        Class = @class;
      }

      protected override Guid GetPropertyValue(Entity propertyObject, Properties propertyStorage, Transaction transaction)
          => propertyStorage.ChangeLogId;

      protected override void SetPropertyValue(Entity propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
          => propertyStorage.ChangeLogId = value;
    }
    public sealed class ColorDefinitionIdPropertyDefinition : ManyToOneIdPropertyDefinition<Entity, Properties>
    {
      public EntityDefinition Class { get; }

      internal ColorDefinitionIdPropertyDefinition(EntityDefinition @class) : base(@class, "ColorDefinitionId")
      {
        Class = @class;
      }

      protected override Guid GetPropertyValue(Entity propertyObject, Properties propertyStorage, Transaction transaction)
          => propertyStorage.ColorDefinitionId;

      protected override void SetPropertyValue(Entity propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
          => propertyStorage.ColorDefinitionId = value;
    }
    public sealed class CommentIdPropertyDefinition : ManyToOneIdPropertyDefinition<Entity, Properties>
    {
      public EntityDefinition Class { get; }

      internal CommentIdPropertyDefinition(EntityDefinition @class) : base(@class, "CommentId")
      {
        Class = @class;
      }

      protected override Guid GetPropertyValue(Entity propertyObject, Properties propertyStorage, Transaction transaction)
          => propertyStorage.CommentId;

      protected override void SetPropertyValue(Entity propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
          => propertyStorage.CommentId = value;
    }
    public sealed class FolderIdPropertyDefinition : ManyToOneIdPropertyDefinition<Entity, Properties>
    {
      public EntityDefinition Class { get; }

      internal FolderIdPropertyDefinition(EntityDefinition @class) : base(@class, "FolderId")
      {
        Class = @class;
      }

      protected override Guid GetPropertyValue(Entity propertyObject, Properties propertyStorage, Transaction transaction)
          => propertyStorage.FolderId;

      protected override void SetPropertyValue(Entity propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
          => propertyStorage.FolderId = value;
    }
    public sealed class NamePropertyDefinition : PropertyDefinition<Entity, Properties, string>
    {
      public EntityDefinition Class { get; }

      internal NamePropertyDefinition(EntityDefinition @class) : base(@class, "Name")
      {
        Class = @class;
      }

      protected override string GetPropertyValue(Entity propertyObject, Properties propertyStorage, Transaction transaction)
          => propertyStorage.Name;

      protected override void SetPropertyValue(Entity propertyObject, Properties propertyStorage, Transaction transaction, string value)
          => propertyStorage.Name = value;
    }
    public sealed class OwnerIdPropertyDefinition : ManyToOneIdPropertyDefinition<Entity, Properties>
    {
      public EntityDefinition Class { get; }

      internal OwnerIdPropertyDefinition(EntityDefinition @class) : base(@class, "OwnerId")
      {
        Class = @class;
      }

      protected override Guid GetPropertyValue(Entity propertyObject, Properties propertyStorage, Transaction transaction)
          => propertyStorage.OwnerId;

      protected override void SetPropertyValue(Entity propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
          => propertyStorage.OwnerId = value;
    }

    public sealed class ChangeLogRelationDefinition : ManyToOneRelationDefinition<Entity, Properties, ChangeLog>
    {
      public EntityDefinition Class { get; }
      public ChangeLogDefinition RelatedClass { get; }
      /// <summary>
      /// No inverse collection exists on the ChangeLog side. Setting this reference therefore
      /// updates only the entity, while FolderRelationDefinition updates the folder's entries as
      /// well.
      /// </summary>
      public override IOneToManyRelationDefinition<ChangeLog, Entity> RelatedRelation => null;
      public override ManyToOneIdPropertyDefinition<Entity, Properties> RelatedObjectIdProperty => Class.ChangeLogIdProperty;

      internal ChangeLogRelationDefinition(EntityDefinition @class) : base(@class, "ChangeLog", @class.Model.ChangeLog)
      {
        Class = @class;
        RelatedClass = @class.Model.ChangeLog;
      }

      protected override ObjectReference<ChangeLog> GetObjectReference(Entity propertyObject, Properties propertyStorage, Transaction transaction)
          => propertyStorage.ChangeLog;

      protected override ObjectReference<ChangeLog> SetObjectReference(Entity propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<ChangeLog> objectReference)
      {
        // The reference is swapped atomically, so a concurrent reader sees either the old or the
        // new reference and never a partly written one.
        Interlocked.Exchange(ref propertyStorage.ChangeLog, objectReference);
        return objectReference;
      }

      /// <summary>
      /// The related object is resolved from the repository cache by id, so the lookup yields only
      /// what that cache currently holds.
      /// </summary>
      protected override ChangeLog GetRelatedObject(Entity propertyObject, Guid id)
          => propertyObject.Library.Repository.GetCache<ChangeLog>().GetItem(id);
    }
    public sealed class ColorDefinitionRelationDefinition : ManyToOneRelationDefinition<Entity, Properties, ColorDefinition>
    {
      public EntityDefinition Class { get; }
      public ColorDefinitionDefinition RelatedClass { get; }
      public override IOneToManyRelationDefinition<ColorDefinition, Entity> RelatedRelation => null;
      public override ManyToOneIdPropertyDefinition<Entity, Properties> RelatedObjectIdProperty => Class.ColorDefinitionIdProperty;

      internal ColorDefinitionRelationDefinition(EntityDefinition @class) : base(@class, "ColorDefinition", @class.Model.ColorDefinition)
      {
        Class = @class;
        RelatedClass = @class.Model.ColorDefinition;
      }

      protected override ObjectReference<ColorDefinition> GetObjectReference(Entity propertyObject, Properties propertyStorage, Transaction transaction)
          => propertyStorage.ColorDefinition;

      protected override ObjectReference<ColorDefinition> SetObjectReference(Entity propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<ColorDefinition> objectReference)
      {
        Interlocked.Exchange(ref propertyStorage.ColorDefinition, objectReference);
        return objectReference;
      }

      protected override ColorDefinition GetRelatedObject(Entity propertyObject, Guid id)
          => propertyObject.Library.Repository.GetCache<ColorDefinition>().GetItem(id);
    }
    public sealed class CommentRelationDefinition : ManyToOneRelationDefinition<Entity, Properties, Comment>
    {
      public EntityDefinition Class { get; }
      public CommentDefinition RelatedClass { get; }
      public override IOneToManyRelationDefinition<Comment, Entity> RelatedRelation => null;
      public override ManyToOneIdPropertyDefinition<Entity, Properties> RelatedObjectIdProperty => Class.CommentIdProperty;

      internal CommentRelationDefinition(EntityDefinition @class) : base(@class, "Comment", @class.Model.Comment)
      {
        Class = @class;
        RelatedClass = @class.Model.Comment;
      }

      protected override ObjectReference<Comment> GetObjectReference(Entity propertyObject, Properties propertyStorage, Transaction transaction)
          => propertyStorage.Comment;

      protected override ObjectReference<Comment> SetObjectReference(Entity propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Comment> objectReference)
      {
        Interlocked.Exchange(ref propertyStorage.Comment, objectReference);
        return objectReference;
      }

      protected override Comment GetRelatedObject(Entity propertyObject, Guid id)
          => propertyObject.Library.Repository.GetCache<Comment>().GetItem(id);
    }
    public sealed class FolderRelationDefinition : ManyToOneRelationDefinition<Entity, Properties, Folders.Folder>
    {
      public EntityDefinition Class { get; }
      public FolderDefinition RelatedClass { get; }
      /// <summary>
      /// Unlike colour, comment and owner, a folder keeps an inverse entries collection, so
      /// assigning Folder also moves the entity between the entries of the old and new folder.
      /// </summary>
      public override IOneToManyRelationDefinition<Folders.Folder, Entity> RelatedRelation => RelatedClass.EntriesRelation;
      public override ManyToOneIdPropertyDefinition<Entity, Properties> RelatedObjectIdProperty => Class.FolderIdProperty;

      internal FolderRelationDefinition(EntityDefinition @class) : base(@class, "Folder", @class.Model.Folder)
      {
        Class = @class;
        RelatedClass = @class.Model.Folder;
      }

      protected override ObjectReference<Folders.Folder> GetObjectReference(Entity propertyObject, Properties propertyStorage, Transaction transaction)
          => propertyStorage.Folder;

      protected override ObjectReference<Folders.Folder> SetObjectReference(Entity propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Folders.Folder> objectReference)
      {
        Interlocked.Exchange(ref propertyStorage.Folder, objectReference);
        return objectReference;
      }

      protected override Folders.Folder GetRelatedObject(Entity propertyObject, Guid id)
          => propertyObject.Library.Repository.GetCache<Folders.Folder>().GetItem(id);
    }
    public sealed class IncomingLinksRelationDefinition : OneToManyRelationDefinition<Entity, Link>
    {
      public EntityDefinition Class { get; }
      public LinkDefinition RelatedClass { get; }
      /// <summary>
      /// Incoming links are the links whose Target is this entity. The set is kept in step with
      /// Link.TargetRelation.
      /// </summary>
      public override IManyToOneRelationDefinition<Link, Entity> RelatedRelation => RelatedClass.TargetRelation;

      internal IncomingLinksRelationDefinition(EntityDefinition @class) : base(@class, "IncomingLinks", @class.Model.Link)
      {
        Class = @class;
        RelatedClass = @class.Model.Link;
      }

      public override ModelOneToManySet<Link, Entity> GetRelatedObjects(Entity @object)
      {
        Contract.RequiresNotNull(@object, nameof(@object));
        // This returns the live backing set, not a copy. Changes made through the relation are
        // visible through IncomingLinks.
        return @object._IncomingLinks;
      }
    }
    public sealed class NetworkViewNodesRelationDefinition : OneToManyRelationDefinition<Entity, NetworkViewNode>
    {
      public EntityDefinition Class { get; }
      public NetworkViewNodeDefinition RelatedClass { get; }
      public override IManyToOneRelationDefinition<NetworkViewNode, Entity> RelatedRelation => RelatedClass.EntityRelation;

      internal NetworkViewNodesRelationDefinition(EntityDefinition @class) : base(@class, "NetworkViewNodes", @class.Model.NetworkViewNode)
      {
        Class = @class;
        RelatedClass = @class.Model.NetworkViewNode;
      }

      public override ModelOneToManySet<NetworkViewNode, Entity> GetRelatedObjects(Entity @object)
      {
        Contract.RequiresNotNull(@object, nameof(@object));
        return @object._NetworkViewNodes;
      }
    }
    public sealed class OutgoingLinksRelationDefinition : OneToManyRelationDefinition<Entity, Link>
    {
      public EntityDefinition Class { get; }
      public LinkDefinition RelatedClass { get; }
      /// <summary>
      /// Outgoing links are the links whose Source is this entity. The set is kept in step with
      /// Link.SourceRelation.
      /// </summary>
      public override IManyToOneRelationDefinition<Link, Entity> RelatedRelation => RelatedClass.SourceRelation;

      internal OutgoingLinksRelationDefinition(EntityDefinition @class) : base(@class, "OutgoingLinks", @class.Model.Link)
      {
        Class = @class;
        RelatedClass = @class.Model.Link;
      }

      public override ModelOneToManySet<Link, Entity> GetRelatedObjects(Entity @object)
      {
        Contract.RequiresNotNull(@object, nameof(@object));
        return @object._OutgoingLinks;
      }
    }
    public sealed class OwnerRelationDefinition : ManyToOneRelationDefinition<Entity, Properties, User>
    {
      public EntityDefinition Class { get; }
      public UserDefinition RelatedClass { get; }
      public override IOneToManyRelationDefinition<User, Entity> RelatedRelation => null;
      public override ManyToOneIdPropertyDefinition<Entity, Properties> RelatedObjectIdProperty => Class.OwnerIdProperty;

      internal OwnerRelationDefinition(EntityDefinition @class) : base(@class, "Owner", @class.Model.User)
      {
        Class = @class;
        RelatedClass = @class.Model.User;
      }

      protected override ObjectReference<User> GetObjectReference(Entity propertyObject, Properties propertyStorage, Transaction transaction)
          => propertyStorage.Owner;

      protected override ObjectReference<User> SetObjectReference(Entity propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<User> objectReference)
      {
        Interlocked.Exchange(ref propertyStorage.Owner, objectReference);
        return objectReference;
      }

      protected override User GetRelatedObject(Entity propertyObject, Guid id)
          => propertyObject.Library.Repository.GetCache<User>().GetItem(id);
    }
  }
  #endregion Strongly-typed properties
}

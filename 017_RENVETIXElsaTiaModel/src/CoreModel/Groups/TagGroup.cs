using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel.Groups;
/// <summary>
/// Represents a group of Tag objects.
/// 
/// The group is a list of explicit entries (represented by the IEnumerable of Tag) or 
/// a SmartTag (a stored query (<see cref="TermComponent{T}"/>)).
/// </summary>
[InternalDoNotObfuscate]
public partial class TagGroup :
    Group,
    IEntityGroup<Tag>,
    IEntityGroup,
    IRecursiveQueryContext<Tag>,
    IQueryContext<Tag>,
    IQueryContext<Quotation>,
    IQueryHolder<Tag>,
    IEntityTree
{
    /// <summary>
    /// Lazily materialized from PackedTerm on first read; cleared by FlushCache so the next read
    /// rebuilds it from the stored term.
    /// </summary>
    private TermComponent<Tag> TermCache;

    /// <summary>
    /// Both collections are created once and then only invalidated, never replaced, so trackers
    /// registered by them stay attached to this group.
    /// </summary>
    private QueryCollection<Tag> ItemsCache;
    private QueryCollection<Quotation> QuotationsCache;

    /// <inheritdoc />
    IEnumerable<Tag> IEntityGroup<Tag>.ExplicitEntries => ExplicitEntries;
    /// <inheritdoc />
    IEnumerable<Tag> IEntityGroup<Tag>.AllEntries => AllEntries;
    /// <inheritdoc />
    public IEnumerable<Tag> AllEntries => ((IQueryContext<Tag>)this).AllQueryElements;

    #region Query

    /// <inheritdoc />
    public override EntityType EntryType => EntityType.Tag;

    /// <inheritdoc />
    public override IEnumerable<Entity> AllEntities => AllEntries;

    /// <summary>
    /// Gets or sets the term of the tag group.
    /// </summary>
    public TermComponent<Tag> Term
    {
        get
        {
            // Only materializes when a packed term exists and nothing is cached yet; with no
            // packed term the cache is returned as is, which may still be null.
            if (PackedTerm is not null && TermCache == null)
            {
                // The assignment and the return happen together, so later reads take the cached
                // instance instead of unpacking again.
                return TermCache = PackedTerm.GetTerm<Tag>();
            }
            return TermCache;
        }
        set
        {
            if (value == null)
            {
                // Clearing the term leaves TermCache untouched; FlushCache is what drops the stale
                // cached term.
                PackedTerm = null;
                return;
            }
            PackedTerm = new Query.PackedTerm(value);
            // The new term replaces any cached one, so the getter returns it at once.
            TermCache = value;
        }
    }

    /// <inheritdoc />
    QueryCollection<Quotation> IQueryContext<Quotation>.AllQueryElements => QuotationsCache ??= CreateQuotationQueryCollection();

    /// <summary>
    /// Creates all quotations contained in any of the tags.
    /// Currently, these are used for calculating the number of quotations per tag.
    /// </summary>
    /// <returns>Quotation QueryCollection</returns>
    private QueryCollection<Quotation> CreateQuotationQueryCollection()
    {
        return new QueryCollection<Quotation>(
            () =>
            {
                // use the tag query collection as found on the object
                var tags = ((IQueryContext<Tag>)this).AllQueryElements;
                // A set removes quotations shared by several tags, so each quotation is counted
                // once across the group.
                var result = new HashSet<Quotation>();

                // iterate over all the tags
                foreach (Tag tag in tags)
                {
                    // Null tags in the tag collection are skipped instead of failing the union.
                    if (tag != null)
                    {
                        result.UnionWith(
                            // add all the quotations of the tag query collection to the result
                            ((IQueryContext<Quotation>)tag).AllQueryElements);
                    }
                }
                return result;
            },
            tracker =>
            {
                ((IQueryContext<Quotation>)this).TrackChanges(tracker);
            });
    }

    /// <summary>
    /// Unlike the tag tracker, this registers the explicit-entries test even when a query exists,
    /// and then asks each explicit tag to track its own quotations, so any change to a tag's
    /// quotations refreshes the group count.
    /// </summary>
    void IQueryContext<Quotation>.TrackChanges(ChangeTracker tracker)
    {
        if (HasQuery())
        {
            GetTerm().TrackChanges(tracker);
        }

        tracker.AddChangedProjectLibraryCollectionTest(collection => collection == ExplicitEntries);
        foreach (Tag tag in ExplicitEntries)
        {
            ((IQueryContext<Quotation>)tag).TrackChanges(tracker);
        }
    }

    /// <inheritdoc />
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public QueryCollection<Tag> AllQueryElements
    {
        get
        {
            ItemsCache ??= CreateTagQueryCollection();

            return ItemsCache;
        }
    }

    /// <inheritdoc />
    void IQueryContext<Tag>.TrackChanges(ChangeTracker tracker)
    {
        // A smart group depends only on its term, and a plain group only on its explicit entry
        // collection, so exactly one of the two is tracked.
        if (HasQuery())
        {
            GetTerm().TrackChanges(tracker);
        }
        else
        {
            tracker.AddChangedProjectLibraryCollectionTest(collection => collection == ExplicitEntries);
        }
    }

    private QueryCollection<Tag> CreateTagQueryCollection()
    {
        // The source delegate checks HasQuery on every evaluation, so switching between explicit
        // and query mode takes effect on the next refresh without rebuilding the collection.
        var tq = new QueryCollection<Tag>(
            () => !HasQuery()
                ? ExplicitEntries
                : EvaluateQuery(),
            tracker =>
            {
                ((IQueryContext<Tag>)this).TrackChanges(tracker);
            });

        return tq;
    }

    /// <inheritdoc />
    public IEnumerable<Tag> EvaluateQuery()
    {
        return QueryProcessor<Tag>.EvaluateTerm(Term);
    }

    /// <summary>
    /// Gets the elements of the tag group, checking for circular references.
    /// If a circular reference is detected, an exception will be thrown.
    /// </summary>
    /// <param name="visited">The visited set.</param>
    /// <returns>Tag</returns>
    public ISet<Tag> GetElementsWithRecursionCheck(HashSet<Guid> visited)
    {
        // Copying into a new set gives callers a result they can change without touching
        // ExplicitEntries.
        HashSet<Tag> result = [];
        // The visited ids are passed into the evaluation so a group reached again through nested
        // queries raises an exception instead of recursing forever.
        result.UnionWith(
            HasQuery()
                ? QueryProcessor<Tag>.EvaluateTerm(Term, visited)
                : ExplicitEntries);
        return result;
    }

    /// <inheritdoc />
    public void TrackChanges(ChangeTracker tracker, HashSet<ProjectLibraryObject> visited)
    {
        // The visited set stops the recursion when groups reference each other through their
        // terms, so each group registers its tests once.
        if (visited.Contains(this))
        {
            return;
        }

        visited.Add(this);

        if (HasQuery())
        {
            // Only arguments that are themselves recursive query contexts (such as nested groups)
            // are followed, so their dependencies are tracked as well.
            foreach (var argument in Term.AllArguments())
            {
                if (argument is IRecursiveQueryContext<Tag> recursiveQueryContext)
                {
                    recursiveQueryContext.TrackChanges(tracker, visited);
                }
            }
            // Any tag group whose packed term id changes triggers a refresh, because a changed nested
            // term can change this group's result.
            tracker.AddChangedProjectLibraryObjectTest<TagGroup>((tag, resource) =>
                resource.HasPropertyChanged(Group.Properties.PackedTermIdProperty)
            );
        }
        else
        {
            tracker.AddChangedProjectLibraryCollectionTest(collection => collection == ExplicitEntries);
        }

        visited.Add(this);
    }

    /// <inheritdoc />
    public override IEnumerable<Entity> GetNeighbors()
    {
        return AllEntries;
    }

    /// <inheritdoc />
    public override IEnumerable<Entity> GetExplicitEntries()
    {
        return ExplicitEntries;
    }

    /// <inheritdoc />
    protected override void CollectNeighbors(ISet<Entity> neighbors, EntityType[] exclude)
    {
        base.CollectNeighbors(neighbors, exclude);

        if (!exclude.Contains(EntityType.Tag))
        {
            neighbors.UnionWith(((IQueryContext<Tag>)this).AllQueryElements);
        }
    }

    /// <inheritdoc />
    protected override void OnNeighborshipModification()
    {
        // Only the tag collection is invalidated here; the quotation collection is refreshed
        // through its own change tracking.
        ItemsCache?.Invalidate();
    }

    #endregion
    #region FlushCache

    /// <inheritdoc />
    protected override void FlushCache()
    {
        // Dropping TermCache makes the next Term read rebuild it from PackedTerm.
        TermCache = null;
        ItemsCache?.Invalidate();
        QuotationsCache?.Invalidate();

        // Raised after the caches are cleared so listeners that reread Term get the rebuilt term.
        RaisePropertyChanged(nameof(Term));
    }

    #endregion
    #region Construction Related

    /// <summary>
    /// Initializes a new instance of the <see cref="TagGroup"/> class for materialization purposes.
    /// </summary>
    private TagGroup()
        : base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TagGroup" /> class for creation purposes.
    /// </summary>
    /// <param name="name">The name of the object.</param>
    /// <param name="term">The term of the TagGroup.</param>
    /// <param name="author">The user that acts as the author.</param>
    /// <param name="owner">The user that acts as the owner.</param>
    public TagGroup(string name, TermComponent<Tag> term, User author, User owner)
        : base(InstantiationReason.Creation, Guid.NewGuid(), name, author, owner)
    {
        // With a null term SetTerm clears PackedTerm, which gives a group of explicit entries
        // only.
        SetTerm(term);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TagGroup"/> class.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="author">The author.</param>
    /// <param name="owner">The owner.</param>
    public TagGroup(string name, User author, User owner)
        : this(name, null, author, owner)
    {
    }

    /// <summary>
    /// Rebuilds a group of explicit entries with a known id (a new one when null); the author is
    /// not restored.
    /// </summary>
    private TagGroup(Guid? id, string name, User owner)
        : base(InstantiationReason.Creation, id ?? Guid.NewGuid(), name, null, owner)
    {
        SetTerm(null);
    }

    /// <summary>
    /// Recreates the object for restoration purposes (special constructor for internal use only).
    /// </summary>
    /// <param name="id">The existing Guid.</param>
    /// <param name="name">The existing name.</param>
    /// <param name="owner">The existing author.</param>
    /// <returns>TagGroup</returns>
    internal static TagGroup Recreate(Guid? id, string name, User owner)
    {
        return new TagGroup(id, name, owner);
    }

    /// <inheritdoc />
    internal override void SetPackedTerm(Guid? id, byte[] data, ProjectLibrary library)
    {
        // With no stored id a fresh one is generated, so the packed term always has an id.
        PackedTerm = Query.PackedTerm.Recreate(id ?? Guid.NewGuid(), data);
        var materializedTerm = (TermComponent<Tag>)QueryTermMaterializer.Materialize(data);
        // References inside the term are resolved against the library before caching, so the
        // getter never returns an unresolved term.
        materializedTerm.ResolveReferences(library);
        TermCache = materializedTerm;
    }

    /// <inheritdoc />
    public TermComponent<Tag> GetTerm()
    {
        return Term;
    }

    /// <inheritdoc />
    /// <summary>
    /// Sets the term of the tag group.
    /// </summary>
    /// <param name="term">The term to use for this object.</param>
    public void SetTerm(TermComponent<Tag> term)
    {
        Term = term;
    }

    /// <summary>
    /// Passes all smart tags among the entries of this group to the descendant collector.
    /// 
    /// Does not call <see cref="DescendantCollector.CollectEntityAndDescendants"/> on self since
    /// each entity handles that itself.
    /// </summary>
    /// <param name="collector">The collector receiving the descendants.</param>
    void IEntityTree.CollectDescendants(DescendantCollector collector)
    {
        if (collector is null)
        {
            return;
        }
        // AllEntries includes query results, so smart tags reached only through the term are
        // collected too.
        foreach (var quotation in AllEntries)
        {
            // Only smart tags are passed on; each collected entity handles its own descendants, so
            // the group itself is never collected here.
            if (quotation is not null && quotation.IsSmart)
            {
                collector.CollectEntityAndDescendants(quotation);
            }
        }
    }
    #endregion

    #region Deleted objects

    /// <inheritdoc />
    public override bool IsDeleted
    {
        get
        {
            // We augment deletedness determination to include
            // the owning project. Why? Because this way,
            // TagGroups are deleted implicitly when their
            // project is deleted
            return ProjectId == Guid.Empty;
        }
    }

    #endregion

    #region Integrity Check
    #region Data (also called physical checks) 

    /// <inheritdoc />
    internal override void CheckDataIntegrity(IntegrityCheckContext context)
    {
        // We have a TagGroup's physical integrity check here to assert that
        // this instance's ProjectId is valid and refers to an existing
        // Project in the database
        base.CheckDataIntegrity(context);
        // Reports a failure when ProjectId points at no existing Project.
        context.CheckItemExists<Project>(this, ProjectId, nameof(ProjectId));
    }
    #endregion
    #region ModelVerification (also called IntegrityCheck)

    /// <inheritdoc />
    internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
    {
        base.CheckModelIntegrity(context, primaryRelationReachable);
    }
    #endregion
    #region ModelDeletedVerification

    /// <inheritdoc />
    internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
    {
        base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
        // Flags this group when the project it references has been deleted.
        context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Project, nameof(Project));
    }
    #endregion
    #endregion
}

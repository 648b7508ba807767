/*
 * Models a group of memos whose members come either from an explicit many-to-many set, linked
 * through MemoGroupMemo junction objects, or from evaluating a stored query term when the group
 * has one. The term is kept packed and is turned into a TermComponent lazily, then cached until
 * FlushCache clears it or SetPackedTerm replaces it. Member lists are served through lazily built
 * QueryCollections that choose explicit or query mode each time they evaluate, and that register
 * change-tracking tests so they can be refreshed. The nested Properties class stores the project
 * id and project reference, which the definitions read and write for the GetProperty and
 * SetProperty calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel.Groups
{
    [InternalDoNotObfuscate]
    public partial class MemoGroup :
        Group,
        IEntityGroup<Memo>,
        IEntityGroup,
        IRecursiveQueryContext<Memo>,
        IQueryContext<Memo>,
        IQueryHolder<Memo>,
        IQueryContext<Quotation>,
        IEntityTree
    {
        /// <summary>
        /// Parsed once during type initialization; a malformed string would make Guid.Parse throw
        /// and the type would fail to initialize.
        /// </summary>
        public static readonly Guid MemoGroupIdForAISummary = Guid.Parse("B4F96F87-559B-4FBF-B118-9B3E827B01B0".NlsNeutral());

        /// <summary>
        /// Materialized form of PackedTerm, filled by the Term getter or by SetPackedTerm and
        /// cleared by FlushCache.
        /// </summary>
        private TermComponent<Memo> TermCache;
        /// <summary>
        /// Created on first access to AllQueryElements; afterwards it is invalidated rather than
        /// replaced, so holders of the collection keep a live instance.
        /// </summary>
        private QueryCollection<Memo> ItemsCache;
        /// <summary>
        /// Built once on first access; nothing in this class resets it.
        /// </summary>
        private QueryCollection<Quotation> QuotationsCache;

        /// <summary>
        /// Per-object storage; the nested definitions are the only code here that touches its
        /// private fields.
        /// </summary>
        public class Properties : Group.Properties
        {
            #region Self Properties
            #region ProjectId - View

            internal static readonly ProjectIdPropertyDefinition ProjectIdProperty = AtlasModelDefinition.Current.MemoGroup.ProjectIdProperty;

            /// <summary>
            /// Raw value behind the ProjectId property; Guid.Empty here is what IsDeleted reports
            /// as deleted.
            /// </summary>
            private Guid ProjectId;


            public sealed class ProjectIdPropertyDefinition : ManyToOneIdPropertyDefinition<MemoGroup, Properties>
            {
                public MemoGroupDefinition Class { get; }

                internal ProjectIdPropertyDefinition(MemoGroupDefinition @class) :
                    base(@class, "ProjectId")
                {
                    Class = @class;
                }

                /// <summary>
                /// Both accessors ignore the object and transaction and go straight to the storage
                /// field.
                /// </summary>
                protected override Guid GetPropertyValue(MemoGroup propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.ProjectId;
                }

                protected override void SetPropertyValue(MemoGroup propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.ProjectId = value;
                }
            }

            #endregion - ProjectId - View - 
            #endregion Self Properties
            #region Relation Properties

            #region ExplicitEntries - View

            /// <summary>
            /// Describes the explicit membership as a many-to-many link through MemoGroupMemo,
            /// paired with the inverse MemoGroups relation on Memo.
            /// </summary>
            public sealed class ExplicitEntriesRelationDefinition : ManyToManyRelationDefinition<MemoGroup, MemoGroupMemo, Memo>
            {
                #region Definitions
                public MemoGroupDefinition Class { get; }
                public MemoGroupMemoDefinition JunctionClass { get; }
                public MemoDefinition RelatedClass { get; }

                public override IManyToOneRelationDefinition<MemoGroupMemo, MemoGroup> JunctionToLocalRelation
                {
                    get { return JunctionClass.MemoGroupRelation; }
                }

                public override IManyToOneRelationDefinition<MemoGroupMemo, Memo> JunctionToRelatedRelation
                {
                    get { return JunctionClass.MemoRelation; }
                }

                public override IManyToManyRelationDefinition<Memo, MemoGroupMemo, MemoGroup> RelatedRelation
                {
                    get { return RelatedClass.MemoGroupsRelation; }
                }
                #endregion Definitions

                /// <summary>
                /// Passes the junction and related class definitions to the base and keeps typed
                /// copies for the overrides above.
                /// </summary>
                internal ExplicitEntriesRelationDefinition(MemoGroupDefinition @class) : 
                    base(@class, "ExplicitEntries", @class.Model.MemoGroupMemo, @class.Model.Memo)
                {
                    Class = @class;
                    JunctionClass = @class.Model.MemoGroupMemo;
                    RelatedClass = @class.Model.Memo;
                }

                public override ModelManyToManySet<Memo, MemoGroupMemo, MemoGroup> GetRelatedObjects(MemoGroup @object)
                {
                    // Fails through Contract on a null group before the set is read.
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object.ExplicitEntries;
                }

                public override MemoGroupMemo CreateJunction(MemoGroup @object, Memo relatedObject)
                {
                    // The following two lines are required for the correct inverse population of a relation:
                    MemoGroupMemo junction = new MemoGroupMemo(@object, relatedObject);
                    junction.JunctionCreated();
                    return junction;
                }
            }

            #endregion - ExplicitEntries - View - 
            #region Project - View

            internal static readonly ProjectRelationDefinition ProjectProperty = AtlasModelDefinition.Current.MemoGroup.ProjectRelation;

            /// <summary>
            /// Holds the reference to the owning project; it is replaced as a whole rather than
            /// mutated.
            /// </summary>
            private ObjectReference<Project> Project;

            public sealed class ProjectRelationDefinition : ManyToOneRelationDefinition<MemoGroup, Properties, Project>
            {
                #region Definitions
                public MemoGroupDefinition Class { get; }
                public ProjectDefinition RelatedClass { get; }

                public override IOneToManyRelationDefinition<Project, MemoGroup> RelatedRelation
                {
                    get { return RelatedClass.MemoGroupsRelation; }
                }

                public override ManyToOneIdPropertyDefinition<MemoGroup, Properties> RelatedObjectIdProperty
                {
                    get { return Class.ProjectIdProperty; }
                }
                #endregion Definitions

                internal ProjectRelationDefinition(MemoGroupDefinition @class) :
                    base(@class, "Project", @class.Model.Project)
                {
                    Class = @class;
                    RelatedClass = @class.Model.Project;
                }

                protected override ObjectReference<Project> GetObjectReference(MemoGroup propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Project;
                }

                protected override ObjectReference<Project> SetObjectReference(MemoGroup propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Project> objectReference)
                {
                    // Interlocked.Exchange stores the new reference with a full memory barrier;
                    // the old reference it returns is dropped and the new one is returned.
                    System.Threading.Interlocked.Exchange(ref propertyStorage.Project, objectReference);
                    return objectReference;
                }

                protected override Project GetRelatedObject(MemoGroup propertyObject, Guid id)
                {
                    // Resolves the project by id from the repository cache of the group's own
                    // library.
                    return propertyObject.Library.Repository.GetCache<Project>().GetItem(id);
                }
            }

            #endregion - Project - View
            #endregion Relation Properties

            public Properties() { }
        }

        #region Constructors

        /// <summary>
        /// Used for materialization: starts with an empty id and no name, author or owner.
        /// </summary>
        private MemoGroup() : base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
        {
        }

        /// <summary>
        /// Passing a null term yields a group of explicit entries.
        /// </summary>
        public MemoGroup(string name, User author, User owner) : this(name, null, author, owner)
        {
        }

        /// <summary>
        /// Gets a fresh random id; a null term leaves PackedTerm unset, so the group starts in
        /// explicit mode.
        /// </summary>
        public MemoGroup(string name, TermComponent<Memo> term, User author, User owner) :
            base(InstantiationReason.Creation, Guid.NewGuid(), name, author, owner)
        {
            SetTerm(term);
        }

        /// <summary>
        /// The author is not given to the base; it is recorded with the supplied timestamp through
        /// RecordCreation instead.
        /// </summary>
        internal MemoGroup(string name, User author, User owner, Guid id, DateTime timestamp) :
            base(InstantiationReason.Creation, id, name, null, owner)
        {
            SetTerm(null);
            RecordCreation(author, timestamp);
        }

        /// <summary>
        /// Rebuilds a group of explicit entries with a known id (a new one when null); the author is
        /// not restored.
        /// </summary>
        private MemoGroup(Guid? id, string name, User owner)
            : base(InstantiationReason.Creation, id ?? Guid.NewGuid(), name, null, owner)
        {
            SetTerm(null);
        }

        /// <summary>
        /// Public entry point to the private rebuilding constructor.
        /// </summary>
        public static MemoGroup Recreate(Guid? id, string name, User owner)
        {
            return new MemoGroup(id, name, owner);
        }

        #endregion Constructors

        #region Entries and Query

        public override EntityType EntryType
        {
            get { return EntityType.Memo; }
        }

        /// <summary>
        /// Reads through the cached query collection, so repeated enumeration reuses ItemsCache.
        /// </summary>
        public IEnumerable<Memo> AllEntries
        {
            get { return ((IQueryContext<Memo>)this).AllQueryElements; }
        }

        public TermComponent<Memo> Term
        {
            get
            {
                // Materializes on the first read after the cache was cleared; later reads return
                // the cached instance.
                if (PackedTerm != null && TermCache == null)
                {
                    return TermCache = PackedTerm.GetTerm<Memo>();
                }
                return TermCache;
            }
            set
            {
                // A null value clears the packed term and returns before touching the cache.
                if (value == null)
                {
                    PackedTerm = null;
                    return;
                }
                PackedTerm = new PackedTerm(value);
                // The new term replaces any cached one, so the getter returns it at once.
                TermCache = value;
            }
        }

        /// <summary>
        /// Clearing TermCache forces the next Term read to rematerialize from PackedTerm; the items
        /// collection is invalidated so it re-evaluates against the new term, and listeners are
        /// told Term changed.
        /// </summary>
        protected override void FlushCache()
        {
            TermCache = null;
            ItemsCache?.Invalidate();
            RaisePropertyChanged(nameof(Term));
        }

        /// <summary>
        /// Rebuilds the packed term with the given id, or a new one when null, materializes the
        /// same bytes separately, resolves the term's references against the library, and caches it
        /// so the getter does not materialize again. The cast throws if the data holds a term for
        /// another element type.
        /// </summary>
        internal override void SetPackedTerm(Guid? id, byte[] data, ProjectLibrary library)
        {
            PackedTerm = PackedTerm.Recreate(id ?? Guid.NewGuid(), data);
            var term = (TermComponent<Memo>)QueryTermMaterializer.Materialize(data);
            term.ResolveReferences(library);
            TermCache = term;
        }

        public TermComponent<Memo> GetTerm()
        {
            return Term;
        }

        public void SetTerm(TermComponent<Memo> term)
        {
            Term = term;
        }

        IEnumerable<Memo> IEntityGroup<Memo>.ExplicitEntries
        {
            get { return ExplicitEntries; }
        }

        IEnumerable<Memo> IEntityGroup<Memo>.AllEntries
        {
            get { return AllEntries; }
        }

        /// <summary>
        /// Exposes the same members as AllEntries, typed as entities.
        /// </summary>
        public override IEnumerable<Entity> AllEntities
        {
            get { return AllEntries; }
        }

        [NotMapped]
        public QueryCollection<Memo> AllQueryElements
        {
            get
            {
                if (ItemsCache == null)
                {
                    ItemsCache = CreateQueryCollection();
                }
                return ItemsCache;
            }
        }

        /// <summary>
        /// In query mode the term registers its own change tests; otherwise any change to this
        /// group's ExplicitEntries collection, matched by reference identity, marks the result
        /// stale.
        /// </summary>
        void IQueryContext<Memo>.TrackChanges(ChangeTracker tracker)
        {
            if (HasQuery())
            {
                GetTerm().TrackChanges(tracker);
                return;
            }
            tracker.AddChangedProjectLibraryCollectionTest(collection => ReferenceEquals(collection, ExplicitEntries));
        }

        /// <summary>
        /// The evaluator checks HasQuery on every evaluation, so switching between explicit and
        /// query mode needs no new collection; the tracker callback reuses the Memo TrackChanges.
        /// </summary>
        private QueryCollection<Memo> CreateQueryCollection()
        {
            return new QueryCollection<Memo>(
                () =>
                {
                    if (!HasQuery())
                    {
                        IEnumerable<Memo> entries = ExplicitEntries;
                        return entries;
                    }
                    return EvaluateQuery();
                },
                tracker => ((IQueryContext<Memo>)this).TrackChanges(tracker),
                null);
        }

        public IEnumerable<Memo> EvaluateQuery()
        {
            return QueryProcessor<Memo>.EvaluateTerm(GetTerm());
        }

        /// <summary>
        /// Flattens each member memo's quotations and removes duplicates; memos A {q1, q2} and B
        /// {q2, q3} give q1, q2, q3.
        /// </summary>
        QueryCollection<Quotation> IQueryContext<Quotation>.AllQueryElements
        {
            get
            {
                if (QuotationsCache == null)
                {
                    QuotationsCache = new QueryCollection<Quotation>(
                        () => ((IQueryContext<Memo>)this).AllQueryElements
                            .SelectMany(memo => ((IQueryContext<Quotation>)memo).AllQueryElements)
                            .Distinct(),
                        tracker => ((IQueryContext<Quotation>)this).TrackChanges(tracker),
                        null);
                }
                return QuotationsCache;
            }
        }

        /// <summary>
        /// Registers the same member-source test as the Memo version, then the quotation tests of
        /// each memo that is a member at the moment of the call.
        /// </summary>
        void IQueryContext<Quotation>.TrackChanges(ChangeTracker tracker)
        {
            if (HasQuery())
            {
                GetTerm().TrackChanges(tracker);
            }
            else
            {
                tracker.AddChangedProjectLibraryCollectionTest(collection => ReferenceEquals(collection, ExplicitEntries));
            }
            foreach (Memo memo in ((IQueryContext<Memo>)this).AllQueryElements)
            {
                ((IQueryContext<Quotation>)memo).TrackChanges(tracker);
            }
        }

        /// <summary>
        /// The visited set goes into term evaluation so groups whose terms reference each other
        /// stop recursing; explicit mode ignores it. Results are copied into a new set, so callers
        /// can change it without touching ExplicitEntries.
        /// </summary>
        public ISet<Memo> GetElementsWithRecursionCheck(HashSet<Guid> visited)
        {
            var elements = new HashSet<Memo>();
            ISet<Memo> entries;
            if (!HasQuery())
            {
                entries = ExplicitEntries;
            }
            else
            {
                entries = QueryProcessor<Memo>.EvaluateTerm(Term, visited);
            }
            elements.UnionWith(entries);
            return elements;
        }

        /// <summary>
        /// The visited check ends cycles: if A's term references B and B's references A, the second
        /// visit to A returns at once.
        /// </summary>
        public void TrackChanges(ChangeTracker tracker, HashSet<ProjectLibraryObject> visited)
        {
            if (visited.Contains(this))
            {
                return;
            }
            visited.Add(this);
            if (HasQuery())
            {
                // Only arguments that are themselves recursive memo query contexts are descended
                // into; other arguments are skipped.
                foreach (IEntityTree argument in Term.AllArguments())
                {
                    if (argument is IRecursiveQueryContext<Memo> context)
                    {
                        context.TrackChanges(tracker, visited);
                    }
                }
                // Any memo group whose packed term id changes triggers re-evaluation, because a changed
                // nested query can change this group's result.
                tracker.AddChangedProjectLibraryObjectTest<MemoGroup>((memo, resource) => resource.HasPropertyChanged(Group.Properties.PackedTermIdProperty));
            }
            else
            {
                tracker.AddChangedProjectLibraryCollectionTest(collection => ReferenceEquals(collection, ExplicitEntries));
            }
            visited.Add(this);
        }

        /// <summary>
        /// A null collector makes this a no-op, and null memos in the member list are skipped.
        /// </summary>
        void IEntityTree.CollectDescendants(DescendantCollector collector)
        {
            if (collector == null)
            {
                return;
            }
            foreach (Memo memo in AllEntries)
            {
                if (memo != null)
                {
                    collector.CollectEntityAndDescendants(memo);
                }
            }
        }

        #endregion Entries and Query

        #region Neighbors

        /// <summary>
        /// Returns only explicit members, not query results; CollectNeighbors is where query
        /// results are added.
        /// </summary>
        public override IEnumerable<Entity> GetNeighbors()
        {
            return ExplicitEntries;
        }

        public override IEnumerable<Entity> GetExplicitEntries()
        {
            return ExplicitEntries;
        }

        protected override void CollectNeighbors(ISet<Entity> neighbors, EntityType[] exclude)
        {
            base.CollectNeighbors(neighbors, exclude);
            // Query-derived members are added unless memos are in the exclusion list.
            if (!exclude.Contains(EntityType.Memo))
            {
                neighbors.UnionWith(((IQueryContext<Memo>)this).AllQueryElements);
            }
        }

        /// <summary>
        /// A change in neighbors can change the explicit members, so the cached member list is
        /// marked for re-evaluation.
        /// </summary>
        protected override void OnNeighborshipModification()
        {
            ItemsCache?.Invalidate();
        }

        #endregion Neighbors

        #region Integrity

        /// <summary>
        /// A group with no project id counts as deleted.
        /// </summary>
        public override bool IsDeleted
        {
            get { return ProjectId == Guid.Empty; }
        }

        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
            // The stored project id must name an existing project.
            context.CheckItemExists<Project>(this, ProjectId, nameof(ProjectId));
        }

        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
        }

        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
            // Reports when the project reference points to a deleted object.
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.Project, nameof(Project));
        }

        #endregion Integrity

        #region Definition

        public MemoGroupDefinition Definition
        {
            get { return (MemoGroupDefinition)DefinitionOverride; }
        }

        private protected override ClassDefinition DefinitionOverride
        {
            get { return AtlasModelDefinition.Current.MemoGroup; }
        }

        /// <summary>
        /// Returns the nested Properties so the definitions above receive the storage type they
        /// expect.
        /// </summary>
        protected override PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        #endregion Definition

        #region Self Properties

        #region ProjectId - View

        /// <summary>
        /// Do not use this property. When changing relationships, always use the navigation property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid ProjectId
        {
            // Goes through ProjectIdProperty, which reads and writes Properties.ProjectId.
            get { return GetProperty<MemoGroup, Guid>(Properties.ProjectIdProperty); }
            private set { SetProperty(Properties.ProjectIdProperty, value); }
        }

        #endregion - ProjectId - View - 
        #endregion Self Properties

        #region Relation Properties

        #region ExplicitEntries - View - 

        /// <summary>
        /// Assigned in InitializeCollectionProperties, not by the constructors.
        /// </summary>
        [NotMapped]
        public ProjectLibraryObjectManyToManySet<Memo, MemoGroupMemo, MemoGroup> ExplicitEntries { get; private set; }

        #endregion - ExplicitEntries - View - 
        #region Project - View

        [NotMapped]
        public override Project Project
        {
            get { return GetProperty<MemoGroup, Project>(Properties.ProjectProperty); }
            set { SetProperty(Properties.ProjectProperty, value); }
        }

        #endregion - Project - View
        #endregion Relation Properties

        #region Class Initializer

        protected override void InitializeCollectionProperties()
        {
            // The base initializes its collections first, then the explicit-entry set is bound to
            // this group and its relation definition.
            base.InitializeCollectionProperties();

            #region ExplicitEntries - View - 
            ExplicitEntries = new ProjectLibraryObjectManyToManySet<Memo, MemoGroupMemo, MemoGroup>(this, Definition.ExplicitEntriesRelation);
            #endregion - ExplicitEntries - View 
        }

        #endregion Class Initializer


        internal override void AcceptPrimary(ProjectVisitorHelper visitor)
        {
            base.AcceptPrimary(visitor);
            // Each MemoGroupMemo junction is visited as a primary child of this group.
            foreach (MemoGroupMemo item in ((INavigableCollection)ExplicitEntries).GetReferences(null))
            {
                visitor.VisitPrimary(item, this);
            }
        }

        internal override void AcceptSecondary(ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);
            // The project is visited as a secondary reference, not as an owned child.
            visitor.VisitSecondary(this.Project, this);
        }
    }
}

/*
 * Serves as the abstract base for groups of entities. A group is "smart" when it has a PackedTerm
 * query, and it keeps a cached collection of memos that link to it. A static constructor hooks the
 * PackedTerm definition's Changing and Changed events once for all groups. Before a term change,
 * the group raises Count and triggers neighborship modification; after the change, it flushes the
 * cache of each affected group. Membership comes from the abstract AllEntities, which drives
 * Contains, member collection and neighbor lookups. The PackedTerm is visited as primary, so the
 * group owns its query term.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel.Groups
{
    [InternalDoNotObfuscate]
    public abstract class Group : Entity, IEntityGroup
    {

        public override EntityType EntityType => EntityType.Group;

        /// <summary>
        /// Defaults to Unknown. GetNeighborsForTansitionOfType compares against it, so a subclass
        /// sets it to the type of its entries.
        /// </summary>
        public virtual EntityType EntryType => EntityType.Unknown;

        /// <summary>
        /// True exactly when a PackedTerm is assigned.
        /// </summary>
        public bool IsSmart => HasQuery();

        /// <summary>
        /// Memos that link to this group. LoadCachedCollections fills it, and
        /// LinkedFromMemo/RemovedLinkFromMemo keep it current.
        /// </summary>
        private readonly CachedCollection<Memo> _IncomingMemos;

        public IReadOnlyModelSet<Memo> IncomingMemos => _IncomingMemos;

        /// <summary>
        /// Runs once for the Group type. The handlers attach to the shared static property
        /// definition, so they fire for every group instance.
        /// </summary>
        static Group()
        {
            // The Changing handler calls the instance's virtual PackedTermChanging, so subclasses
            // can react before the new term is stored.
            Properties.PackedTermProperty.Changing += delegate(object sender, PropertyDefinition<Group, PackedTerm>.PropertyChangingEventArgs e)
            {
                e.Object.PackedTermChanging(e.Transaction);
            };
            Properties.PackedTermProperty.Changed += PackedTermProperty_Changed;
        }

        /// <summary>
        /// Flushes every changed object's cache. The null-conditional call skips changes that carry
        /// no object.
        /// </summary>
        private static void PackedTermProperty_Changed(object sender, PropertyDefinition<Group, PackedTerm>.PropertyChangedEventArgs e)
        {
            foreach (var change in e.Changes) change.Object?.FlushCache();
        }

        protected Group(InstantiationReason reason, Guid id, string name, User author, User owner)
            : base(reason, id, name, author, owner)
        {
            // Routes this group's own PropertyChanged events to OnOwnPropertyChanged, which
            // watches for "Neighbors".
            base.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.OnOwnPropertyChanged);
            _IncomingMemos = new CachedCollection<Memo>(this);
        }

        protected internal override void LoadCachedCollections()
        {
            base.LoadCachedCollections();
            // Replaces the cached collection's contents with the result of GetIncomingMemos.
            _IncomingMemos.LoadContents(this.GetIncomingMemos(null));
        }

        public bool HasQuery()
        {
            return PackedTerm != null;
        }

        /// <summary>
        /// Number of explict and implict entries.
        /// </summary>
        public virtual int Count { get; }

        /// <summary>
        /// The base returns an empty array; subclasses that hold explicit members override it.
        /// </summary>
        public virtual IEnumerable<Entity> GetExplicitEntries()
        {
            return new Entity[0];
        }

        /// <summary>
        /// A new query can change which entries match, so Count is announced as changed and
        /// neighborship is marked modified before the term is replaced.
        /// </summary>
        protected virtual void PackedTermChanging(Transaction transaction)
        {
            RaisePropertyChanged(nameof(Count), transaction);
            TriggerNeighborshipModification();
        }

        [NotMapped]
        public abstract Project Project { get; set; }

        /// <summary>
        /// term must be non-null because its Id and Storage are read. With no current term, a new
        /// one is recreated from term's id and storage. Otherwise only the storage is copied, and
        /// the existing term keeps its own id. The cache is flushed in both cases.
        /// </summary>
        internal void SetPackedTerm(PackedTerm term)
        {
            if (PackedTerm == null)
                PackedTerm = PackedTerm.Recreate(term.Id, term.Storage);
            else
            {
                PackedTerm.Storage = term.Storage;
            }
            FlushCache();
        }

        /// <summary>
        /// A no-op hook, called after the term changes. Subclasses that cache query results
        /// override it.
        /// </summary>
        protected virtual void FlushCache()
        {
        }

        void OnOwnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Matches on the literal property name, so renaming the raised "Neighbors"
            // notification would silently stop OnNeighborshipModification.
            if (e.PropertyName == "Neighbors")
                OnNeighborshipModification();
        }

        protected virtual void OnNeighborshipModification()
        {
        }

        internal virtual void SetPackedTerm(Guid? id, byte[] data, ProjectLibrary library)
        {
        }

        bool IEntityGroup.HasQuery => HasQuery();

        public abstract IEnumerable<Entity> AllEntities { get; }

        /// <summary>
        /// Enumerates AllEntities with LINQ Contains, comparing entries by default equality.
        /// </summary>
        public bool Contains(Entity entity)
        {
            return AllEntities.Contains(entity);
        }

        public override NeighborhoodOption SupportedCollectNeighborsOptions
        {
            get
            {
                return NeighborhoodOption.Memos | NeighborhoodOption.Common | NeighborhoodOption.Members;
            }
        }

        protected override IEnumerable<Entity> CollectMembers()
        {
            return AllEntities;
        }

        /// <summary>
        /// Returns all entries only when the requested type matches EntryType. For example, a
        /// subclass with EntryType Document returns AllEntities for Document and an empty array for
        /// Memo.
        /// </summary>
        protected override IEnumerable<Entity> GetNeighborsForTansitionOfType(EntityType transitionalType)
        {
            return transitionalType == EntryType ? AllEntities : new Entity[0];
        }
    
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
            // Checks the stored PackedTermId against existing PackedTerm items.
            context.CheckItemExists<PackedTerm>(this, PackedTermId, nameof(PackedTermId));
        }

        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
            // A group must belong to a project and must have a non-empty name.
            context.CheckNotNull(this, Project, nameof(Project));
            context.CheckNotEmpty(this, Name, nameof(Name));
        }

        /// <summary>
        /// Called when a memo starts linking here. Together with RemovedLinkFromMemo, it keeps
        /// _IncomingMemos in step without reloading.
        /// </summary>
        internal void LinkedFromMemo(Memo source)
        {
            _IncomingMemos.Add(source);
        }

        internal void RemovedLinkFromMemo(Memo source)
        {
            _IncomingMemos.Remove(source);
        }

        public new GroupDefinition Definition => (GroupDefinition) DefinitionOverride;
    
        private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.Group;
        
        protected override PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Guid PackedTermId
        {
            get => GetProperty<Group, Guid>(Properties.PackedTermIdProperty);
            private set => SetProperty<Group, Guid>(Properties.PackedTermIdProperty, value);
        }

        [NotMapped]
        public PackedTerm PackedTerm
        {
            get => GetProperty<Group, PackedTerm>(Properties.PackedTermProperty);
            set => SetProperty<Group, PackedTerm>(Properties.PackedTermProperty, value);
        }
    
        public new class Properties : Entity.Properties
        {
            internal static readonly PackedTermIdPropertyDefinition PackedTermIdProperty = AtlasModelDefinition.Current.Group.PackedTermIdProperty;
            
            private Guid PackedTermId;

            internal static readonly PackedTermRelationDefinition PackedTermProperty = AtlasModelDefinition.Current.Group.PackedTermRelation;
            
            /// <summary>
            /// The type is qualified as Query.PackedTerm because the field named PackedTerm would
            /// otherwise hide the type name inside this class.
            /// </summary>
            private ObjectReference<Query.PackedTerm> PackedTerm;
            public sealed class PackedTermIdPropertyDefinition : ManyToOneIdPropertyDefinition<Group, Properties>
            {
                public GroupDefinition Class { get; }
                
                internal PackedTermIdPropertyDefinition(GroupDefinition @class) : base(@class, nameof(PackedTermId))
                {
                    Class = @class;
                }
            
                protected override Guid GetPropertyValue(Group propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.PackedTermId;
                }
        
                protected override void SetPropertyValue(Group propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.PackedTermId = value;
                }
            }
            
            public sealed class PackedTermRelationDefinition : ManyToOneRelationDefinition<Group, Properties, Query.PackedTerm>
            {
                
                public GroupDefinition Class { get; }
                public PackedTermDefinition RelatedClass { get; }
                public override IOneToManyRelationDefinition<Query.PackedTerm, Group> RelatedRelation => null;
                public override ManyToOneIdPropertyDefinition<Group, Properties> RelatedObjectIdProperty => Class.PackedTermIdProperty;
    
                internal PackedTermRelationDefinition(GroupDefinition @class) : base(@class, nameof(PackedTerm), @class.Model.PackedTerm)
                {
                    Class = @class;
                    RelatedClass = @class.Model.PackedTerm;
                }
    
                protected override ObjectReference<Query.PackedTerm> GetObjectReference(Group propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.PackedTerm;
                }
    
                protected override ObjectReference<Query.PackedTerm> SetObjectReference(Group propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<Query.PackedTerm> objectReference)
                {
                    // The atomic swap means concurrent readers never see a half-written reference
                    // field. The stored reference is returned.
                    Interlocked.Exchange(ref propertyStorage.PackedTerm, objectReference);
                    return objectReference;
                }
                
                protected override Query.PackedTerm GetRelatedObject(Group propertyObject, Guid id)
                {
                    // Resolves the term id through the library repository's PackedTerm cache.
                    return propertyObject.Library.Repository.GetCache<Query.PackedTerm>().GetItem(id);
                }
    
            }
        }

        /// <summary>
        /// Visits the PackedTerm as primary, which marks the term as owned by this group for the
        /// visitor.
        /// </summary>
        internal override void AcceptPrimary(ProjectVisitorHelper visitor)
        {
            base.AcceptPrimary(visitor);
            visitor.VisitPrimary(PackedTerm, this);
        }
    }
}

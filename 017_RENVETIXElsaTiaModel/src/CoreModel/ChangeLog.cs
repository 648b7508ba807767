/*
 * Logs who created and modified an object and when, as a set of owned ChangeLogEntry children plus
 * two pointers into it: the creation entry and the last recorded modification entry. Record
 * methods build entries through ChangeLogEntry factories, add them to the set and move the
 * matching pointer, while the timestamp and user accessors read the pointers and fall back to
 * DefaultDateTime or null. Each pointer is stored in the nested Properties as a Guid id and as an
 * object reference, and relation definitions resolve ids through the repository cache. Integrity
 * checks and visitors walk the set and both pointers.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Visiting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading;

using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    [InternalDoNotObfuscate]
    public class ChangeLog : ProjectLibraryObject
    {
        /// <summary>
        /// Shared by every ChangeLog: this is the timestamp reported when the matching entry is
        /// missing, e.g. CreationTimestamp on a log with no creation entry.
        /// </summary>
        public static DateTime DefaultDateTime { get; internal set; }

        internal DateTime CreationTimestamp
        {
            get
            {
                return CreationEntry != null ? CreationEntry.Timestamp : DefaultDateTime;
            }
        }

        internal User CreationUser
        {
            get
            {
                return CreationEntry != null ? CreationEntry.Author : null;
            }
        }

        internal DateTime ModificationTimestamp
        {
            get{
                return LastModificationEntry != null ? LastModificationEntry.Timestamp : DefaultDateTime;
            }
        }

        internal User ModificationUser
        {
            get
            {
                return LastModificationEntry != null ? LastModificationEntry.Author : null;
            }
        }

        /// <summary>
        /// Becomes true when RecordModification sets LastModificationEntry and false again after
        /// FlushChangeLog. A creation entry on its own leaves it false.
        /// </summary>
        public bool HasModification
        {
            get
            {
                return (LastModificationEntry != null);
            }
        }

        /// <summary>
        /// Keeps only Modification entries, sorted earliest timestamp first and copied to an array.
        /// The creation entry is excluded, and modifications recorded out of time order come back
        /// in time order.
        /// </summary>
        private ChangeLogEntry[] GetOrderedModificationEntries()
        {
            return this.ChangeLogEntries.Where(each => each.ChangeLogEntryType == ChangeLogEntryType.Modification).OrderBy(e => e.Timestamp).ToArray();
        }

        /// <summary>
        /// Materialization path: the object starts with Guid.Empty as its id rather than a freshly
        /// generated one.
        /// </summary>
        private ChangeLog() : this(InstantiationReason.Materialization, Guid.Empty) {}

        private ChangeLog(InstantiationReason reason, Guid id) : base(reason, id){}

        internal ChangeLog(InstantiationReason reason) : this(reason, Guid.NewGuid()) {}

        /// <summary>
        /// The timestamp is whatever ChangeLogEntry.NewModificationEntry assigns; the overload
        /// below takes an explicit one.
        /// </summary>
        internal ChangeLogEntry RecordModification(User author)
        {
            return RecordModification(ChangeLogEntry.NewModificationEntry(author));
        }

        internal ChangeLogEntry RecordModification(User author, DateTime timestamp)
        {
            return RecordModification(ChangeLogEntry.NewModificationEntry(author, timestamp));
        }

        internal ChangeLogEntry RecordCreation(User author, DateTime creationTime)
        {
            return RecordCreation(ChangeLogEntry.NewCreationEntry(author, creationTime));
        }

        internal ChangeLogEntry RecordCreation(User author)
        {
            return RecordCreation(ChangeLogEntry.NewCreationEntry(author));
        }

        /// <summary>
        /// Appends the entry and moves LastModificationEntry to it, with no check for a creation
        /// entry, so a modification can be logged first; after that, RecordCreation throws because
        /// the set is no longer empty. The pointer follows recording order, not timestamps:
        /// recording an entry stamped later and then one stamped earlier leaves the earlier one as
        /// LastModificationEntry.
        /// </summary>
        private ChangeLogEntry RecordModification(ChangeLogEntry entry)
        {
            ChangeLogEntries.Add(entry);

            LastModificationEntry = entry;

            return entry;
        }
        
        /// <summary>
        /// Creation must be the very first entry. The call fails when a creation entry exists or
        /// when the set holds any entry at all. For example, one modification recorded earlier
        /// makes Count 1, so this throws DuplicateCreationEventException and leaves the set
        /// unchanged.
        /// </summary>
        private ChangeLogEntry RecordCreation(ChangeLogEntry entry)
        {
            Contract.RequiresNotNull(entry, nameof(entry));

            if(CreationEntry != null || ChangeLogEntries.Count > 0)
            {
                throw new DuplicateCreationEventException("Creation may only be logged once".NlsNeutral());
            }

            ChangeLogEntries.Add(entry);

            CreationEntry = entry;

            return entry;
        }

        /// <summary>
        /// Public counterpart of RecordCreation with an explicit timestamp. Only an existing
        /// creation entry blocks it, so it can add a creation entry to a set that already holds
        /// modification entries.
        /// </summary>
        public ChangeLogEntry AddCreationRecord(User author, DateTime timestamp)
        {
            if(CreationEntry != null)
            {
                throw new DuplicateCreationEventException("Creation may only be logged once".NlsNeutral());
            }
            var entry = ChangeLogEntry.NewCreationEntry(author, timestamp);

            ChangeLogEntries.Add(entry);
            CreationEntry = entry;
            return entry;
        }

        internal void FlushChangeLog()
        {           
            // Iterates a snapshot copy, so entries are removed from ChangeLogEntries without
            // changing the collection being enumerated.
            foreach (var entry in new List<ChangeLogEntry>(ChangeLogEntries))
            {
                ChangeLogEntries.Remove(entry);
            }
            // Clearing both pointers after emptying the set lets RecordCreation succeed again. It
            // also makes HasModification false and makes the timestamp accessors fall back to
            // DefaultDateTime.
            this.CreationEntry = null;
            LastModificationEntry = null; 
        }

        /// <summary>
        /// Checks the stored ids, not the object references, against existing ChangeLogEntry items.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);

            context.CheckItemExists<ChangeLogEntry>(this, this.CreationEntryId, "CreationEntryId");
            context.CheckItemExists<ChangeLogEntry>(this, this.LastModificationEntryId, "LastModificationEntryId");
        }

        /// <summary>
        /// Only the creation entry is required at model level; a log with no modifications has a
        /// null LastModificationEntry and still passes.
        /// </summary>
        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
            context.CheckNotNull(this, this.CreationEntry, "CreationEntry");
        }

        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

            // Both pointers are checked for references to deleted entries, with
            // primaryRelationReachable passed through unchanged.
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.CreationEntry, "CreationEntry");
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, this.LastModificationEntry, "LastModificationEntry");
        }

        public ChangeLogDefinition Definition
        {
            // Casts the base's definition, which DefinitionOverride below takes from the current
            // model's ChangeLog definition.
            get { return (ChangeLogDefinition)this.DefinitionOverride; }
        }

        private protected override ClassDefinition DefinitionOverride
        {
            get { return AtlasModelDefinition.Current.ChangeLog; }
        }

        /// <summary>
        /// Supplies the nested Properties type, which the property definitions below receive as the
        /// storage whose private fields they read and write.
        /// </summary>
        protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        /// <summary>
        /// Each pointer has an id property and an object property backed by separate storage
        /// fields, and the relation definition ties the two together through
        /// RelatedObjectIdProperty. The setters are private, so callers outside the class cannot
        /// assign them directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid CreationEntryId
        {
            get { return GetProperty(ChangeLog.Properties.CreationEntryIdProperty); }
            private set { SetProperty(ChangeLog.Properties.CreationEntryIdProperty, value); }
        }

        /// <summary>
        /// NotMapped excludes the object reference from schema mapping; the Guid id property above
        /// carries no such attribute.
        /// </summary>
        [NotMapped]
        public ChangeLogEntry CreationEntry
        {
            get { return GetProperty(ChangeLog.Properties.CreationEntryProperty); }
            private set { SetProperty(ChangeLog.Properties.CreationEntryProperty, value); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid LastModificationEntryId
        {
            get { return GetProperty(ChangeLog.Properties.LastModificationEntryIdProperty); }
            private set { SetProperty(ChangeLog.Properties.LastModificationEntryIdProperty, value); }
        }

        [NotMapped]
        public ChangeLogEntry LastModificationEntry
        {
            get { return GetProperty(ChangeLog.Properties.LastModificationEntryProperty); }
            private set { SetProperty(ChangeLog.Properties.LastModificationEntryProperty, value); }
        }

        /// <summary>
        /// Null until InitializeCollectionProperties runs. Afterwards it holds every entry of this
        /// log, the creation entry and modifications alike.
        /// </summary>
        [NotMapped]
        private ProjectLibraryObjectRelationshipSet<ChangeLogEntry, ChangeLog> _ChangeLogEntries;

        [NotMapped]
        internal ProjectLibraryObjectRelationshipSet<ChangeLogEntry, ChangeLog> ChangeLogEntries
        {
            get { return _ChangeLogEntries; }
        }

        /// <summary>
        /// Binds the set to this log and to Definition.ChangeLogEntriesRelation, whose
        /// RelatedRelation is each entry's ChangeLogRelation.
        /// </summary>
        protected override void InitializeCollectionProperties()
        {
            base.InitializeCollectionProperties();
            _ChangeLogEntries = new ProjectLibraryObjectRelationshipSet<ChangeLogEntry, ChangeLog>(this, Definition.ChangeLogEntriesRelation);
        }

        /// <summary>
        /// Entries are visited as primary children of this log, once each, after the base's own
        /// primary visit.
        /// </summary>
        internal override void AcceptPrimary(ProjectVisitorHelper visitor)
        {
            base.AcceptPrimary(visitor);

            foreach(var child in ChangeLogEntries)
            {
                visitor.VisitPrimary(child, this);
            }
        }

        /// <summary>
        /// The two pointers are visited as secondary references after the base, and they are passed
        /// even when null, e.g. LastModificationEntry before any modification.
        /// </summary>
        internal override void AcceptSecondary(ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);
            visitor.VisitSecondary(CreationEntry, this);
            visitor.VisitSecondary(LastModificationEntry, this);
        }

        /// <summary>
        /// Per-instance storage. The nested definitions below read and write these private fields
        /// directly, because nested types may access their containing type's private members.
        /// </summary>
        public class Properties : ProjectLibraryObject.Properties
        {
            private Guid CreationEntryId;
            private ObjectReference<ChangeLogEntry> CreationEntry;
            private Guid LastModificationEntryId;
            private ObjectReference<ChangeLogEntry> LastModificationEntry;

            public Properties() {}

            /// <summary>
            /// Static definitions fetched from AtlasModelDefinition.Current once, when this type is
            /// initialized. ChangeLog's getters and setters pass them to GetProperty and
            /// SetProperty.
            /// </summary>
            internal static readonly CreationEntryIdPropertyDefinition CreationEntryIdProperty = AtlasModelDefinition.Current.ChangeLog.CreationEntryIdProperty;
            internal static readonly CreationEntryRelationDefinition CreationEntryProperty = AtlasModelDefinition.Current.ChangeLog.CreationEntryRelation;
            internal static readonly LastModificationEntryIdPropertyDefinition LastModificationEntryIdProperty = AtlasModelDefinition.Current.ChangeLog.LastModificationEntryIdProperty;
            internal static readonly LastModificationEntryRelationDefinition LastModificationEntryProperty = AtlasModelDefinition.Current.ChangeLog.LastModificationEntryRelation;

            /// <summary>
            /// Reads and writes the CreationEntryId Guid field of the storage; the transaction
            /// argument is not consulted.
            /// </summary>
            public sealed class CreationEntryIdPropertyDefinition : ManyToOneIdPropertyDefinition<ChangeLog, Properties>
            {
                public ChangeLogDefinition Class { get; }

                internal CreationEntryIdPropertyDefinition(ChangeLogDefinition @class) : base(@class, nameof(CreationEntryId))
                {
                    this.Class = @class;
                }

                protected override Guid GetPropertyValue(ChangeLog propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.CreationEntryId;
                }

                protected override void SetPropertyValue(ChangeLog propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.CreationEntryId = value;
                }
            }

            public sealed class LastModificationEntryIdPropertyDefinition : ManyToOneIdPropertyDefinition<ChangeLog, Properties>
            {
                public ChangeLogDefinition Class { get; }

                internal LastModificationEntryIdPropertyDefinition(ChangeLogDefinition @class) : base(@class, nameof(LastModificationEntryId))
                {
                    this.Class = @class;
                }

                protected override Guid GetPropertyValue(ChangeLog propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.LastModificationEntryId;
                }

                protected override void SetPropertyValue(ChangeLog propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.LastModificationEntryId = value;
                }
            }

            /// <summary>
            /// One-to-many side of the ownership between a log and its entries. RelatedRelation
            /// names the entry's ChangeLogRelation as the inverse, and GetRelatedObjects hands back
            /// the log's own set field.
            /// </summary>
            public sealed class ChangeLogEntriesRelationDefinition : OneToManyRelationDefinition<ChangeLog, ChangeLogEntry>
            {
                public ChangeLogDefinition Class { get; }
                public ChangeLogEntryDefinition RelatedClass { get; }

                public override IManyToOneRelationDefinition<ChangeLogEntry, ChangeLog> RelatedRelation
                {
                    get { return this.RelatedClass.ChangeLogRelation; }
                }

                internal ChangeLogEntriesRelationDefinition(ChangeLogDefinition @class) : base(@class, nameof(ChangeLogEntries), @class.Model.ChangeLogEntry)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.ChangeLogEntry;
                }

                public override ModelOneToManySet<ChangeLogEntry, ChangeLog> GetRelatedObjects(ChangeLog @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object._ChangeLogEntries;
                }
            }

            /// <summary>
            /// Many-to-one pointer from a log to its creation entry. RelatedRelation is null, so no
            /// inverse relation is declared on the entry side, and RelatedObjectIdProperty pairs it
            /// with CreationEntryIdProperty.
            /// </summary>
            public sealed class CreationEntryRelationDefinition : ManyToOneRelationDefinition<ChangeLog, Properties, ChangeLogEntry>
            {
                public ChangeLogDefinition Class { get; }
                public ChangeLogEntryDefinition RelatedClass { get; }

                public override IOneToManyRelationDefinition<ChangeLogEntry, ChangeLog> RelatedRelation
                {
                    get { return null; }
                }

                public override ManyToOneIdPropertyDefinition<ChangeLog, Properties> RelatedObjectIdProperty
                {
                    get { return Class.CreationEntryIdProperty; }
                }

                internal CreationEntryRelationDefinition(ChangeLogDefinition @class) : base(@class, nameof(CreationEntry), @class.Model.ChangeLogEntry)
                {
                    this.Class = @class;
                    this.RelatedClass = @class.Model.ChangeLogEntry;
                }

                protected override ObjectReference<ChangeLogEntry> GetObjectReference(ChangeLog propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.CreationEntry;
                }

                /// <summary>
                /// Interlocked.Exchange replaces the stored reference atomically, so a concurrent
                /// reader sees either the old or the new reference. The method returns the new
                /// reference, not the replaced one.
                /// </summary>
                protected override ObjectReference<ChangeLogEntry> SetObjectReference(ChangeLog propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<ChangeLogEntry> objectReference)
                {
                    Interlocked.Exchange(ref propertyStorage.CreationEntry, objectReference);
                    return objectReference;
                }

                /// <summary>
                /// Resolves an id to an entry through the ChangeLogEntry cache of the log's library
                /// repository.
                /// </summary>
                protected override ChangeLogEntry GetRelatedObject(ChangeLog propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<ChangeLogEntry>().GetItem(id);
                }
            }

            /// <summary>
            /// Same shape as CreationEntryRelationDefinition, but tied to
            /// LastModificationEntryIdProperty and the LastModificationEntry storage field.
            /// </summary>
            public sealed class LastModificationEntryRelationDefinition : ManyToOneRelationDefinition<ChangeLog, Properties, ChangeLogEntry>
            {
                public ChangeLogDefinition Class { get; }
                public ChangeLogEntryDefinition RelatedClass { get; }

                public override IOneToManyRelationDefinition<ChangeLogEntry, ChangeLog> RelatedRelation
                {
                    get { return null; }
                }

                public override ManyToOneIdPropertyDefinition<ChangeLog, Properties> RelatedObjectIdProperty
                {
                    get { return Class.LastModificationEntryIdProperty; }
                }

                internal LastModificationEntryRelationDefinition(ChangeLogDefinition @class) : base(@class, nameof(LastModificationEntry), @class.Model.ChangeLogEntry)
                {
                    this.Class = @class;
                    RelatedClass = @class.Model.ChangeLogEntry;
                }

                protected override ObjectReference<ChangeLogEntry> GetObjectReference(ChangeLog propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.LastModificationEntry;
                }

                protected override ObjectReference<ChangeLogEntry> SetObjectReference(ChangeLog propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<ChangeLogEntry> objectReference)
                {
                    Interlocked.Exchange(ref propertyStorage.LastModificationEntry, objectReference);
                    return objectReference;
                }

                protected override ChangeLogEntry GetRelatedObject(ChangeLog propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<ChangeLogEntry>().GetItem(id);
                }
            }
        }
    }

    /// <summary>
    /// Thrown by RecordCreation and AddCreationRecord when a creation entry cannot be added.
    /// </summary>
    public class DuplicateCreationEventException : Exception
    {
        public DuplicateCreationEventException() { }
        public DuplicateCreationEventException(string message) : base(message) { }
        public DuplicateCreationEventException(string message, Exception inner) : base(message, inner) { }
    }
}

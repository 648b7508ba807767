/*
 * Records one creation or modification event: the kind of change, its timestamp, the authoring
 * User and the ChangeLog the entry belongs to. The entry keeps no values in its own fields. Each
 * public property calls GetProperty or SetProperty with a static definition from the nested
 * Properties class, and that definition reads or writes a private field of the storage object
 * returned by CreatePropertyStorage. Author and ChangeLog are held as an object reference paired
 * with a Guid id property, and the id is resolved through the library repository's cache. The
 * integrity checks and AcceptSecondary each cover both relations.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    [InternalDoNotObfuscate]
    public class ChangeLogEntry : ProjectLibraryObject
    {
        /// <summary>
        /// Takes the timestamp from the caller. The overloads below stamp the entry with
        /// DateTime.Now instead, which is local time and not UTC.
        /// </summary>
        internal static ChangeLogEntry NewCreationEntry(User author, DateTime timestamp)
        {
            return new ChangeLogEntry(author, ChangeLogEntryType.Creation, timestamp);
        }

        internal static ChangeLogEntry NewModificationEntry(User author, DateTime timestamp)
        {
            return new ChangeLogEntry(author, ChangeLogEntryType.Modification, timestamp);
        }
        
        /// <summary>
        /// The creation type and DateTime.Now are fixed here, so callers that need a specific time
        /// must use the two-argument overload.
        /// </summary>
        internal static ChangeLogEntry NewCreationEntry(User author)
        {
            return new ChangeLogEntry(author, ChangeLogEntryType.Creation, DateTime.Now);
        }

        internal static ChangeLogEntry NewModificationEntry(User author)
        {
            return new ChangeLogEntry(author, ChangeLogEntryType.Modification, DateTime.Now);
        }

        /// <summary>
        /// The Author setter is private, so this internal method is the shown way for other model
        /// code to replace the author after construction.
        /// </summary>
        internal void SetAuthor(User user)
        {
            Author = user;
        }

        /// <summary>
        /// The Timestamp setter is private, so this internal method is the shown way to change the
        /// time after construction, for example to overwrite the DateTime.Now value set by a
        /// one-argument factory.
        /// </summary>
        internal void SetTimestamp(DateTime timeStamp)
        {
            Timestamp = timeStamp;
        }


        /// <summary>
        /// Materialization path. It passes Guid.Empty instead of generating an id and sets no
        /// property, so the type, timestamp and relations keep their storage defaults until they
        /// are written through the property definitions.
        /// </summary>
        private ChangeLogEntry()
            : base(InstantiationReason.Materialization, Guid.Empty)
        {            
        }

        /// <summary>
        /// Each created entry gets a fresh Guid. ChangeLog is not assigned here, so until something
        /// sets it, the null check in CheckModelIntegrity applies to it.
        /// </summary>
        internal ChangeLogEntry(User author, ChangeLogEntryType type, DateTime timestamp)
            : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            Author = author;
            ChangeLogEntryType = type;
            Timestamp = timestamp;
        }

        /// <summary>
        /// Works on raw ids: a User with AuthorId and a ChangeLog with ChangeLogId must both exist.
        /// The base checks run first.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
            context.CheckItemExists<User>(this, AuthorId, nameof(AuthorId));
            context.CheckItemExists<ChangeLog>(this, ChangeLogId, nameof(ChangeLogId));
        }

        /// <summary>
        /// Works on the resolved objects rather than the ids: both Author and ChangeLog must be
        /// non-null.
        /// </summary>
        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
            context.CheckNotNull(this, Author, nameof(Author));
            context.CheckNotNull(this, ChangeLog, nameof(ChangeLog));
        }

        /// <summary>
        /// Neither relation may point to an object marked deleted. primaryRelationReachable is
        /// passed unchanged to each check.
        /// </summary>
        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Author, nameof(Author));
            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, ChangeLog, nameof(ChangeLog));
        }

        /// <summary>
        /// The cast always succeeds, because DefinitionOverride returns
        /// AtlasModelDefinition.Current.ChangeLogEntry.
        /// </summary>
        public ChangeLogEntryDefinition Definition => (ChangeLogEntryDefinition)DefinitionOverride;

        private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.ChangeLogEntry;

        /// <summary>
        /// The property definitions below take the nested Properties type as their storage
        /// parameter, so the storage created here must be that type and not the base class.
        /// </summary>
        protected override PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        /// <summary>
        /// The setter is private, and in this class it is called only from the creation
        /// constructor, so the type stays fixed after creation.
        /// </summary>
        public ChangeLogEntryType ChangeLogEntryType
        {
            get { return GetProperty(Properties.ChangeLogEntryTypeProperty); }
            private set { SetProperty(Properties.ChangeLogEntryTypeProperty, value); }
        }

        public DateTime Timestamp
        {
            get { return GetProperty(Properties.TimestampProperty); }
            private set { SetProperty(Properties.TimestampProperty, value); }
        }

        /// <summary>
        /// This is the id side of the Author relation. AuthorRelationDefinition points at it
        /// through RelatedObjectIdProperty. It is hidden from editor completion.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid AuthorId
        {
            get { return GetProperty(Properties.AuthorIdProperty); }
            private set { SetProperty(Properties.AuthorIdProperty, value); }
        }

        /// <summary>
        /// NotMapped removes the object reference from data-annotation mapping; the Guid in
        /// AuthorId is the value that maps.
        /// </summary>
        [NotMapped]
        public User Author
        {
            get { return GetProperty(Properties.AuthorProperty); }
            private set { SetProperty(Properties.AuthorProperty, value); }
        }

        /// <summary>
        /// This is the id side of the ChangeLog relation, linked through
        /// ChangeLogRelationDefinition.RelatedObjectIdProperty.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid ChangeLogId
        {
            get { return GetProperty(Properties.ChangeLogIdProperty); }
            private set { SetProperty(Properties.ChangeLogIdProperty, value); }
        }

        [NotMapped]
        public ChangeLog ChangeLog
        {
            get { return GetProperty(Properties.ChangeLogProperty); }
            private set { SetProperty(Properties.ChangeLogProperty, value); }
        }

        /// <summary>
        /// The base visit runs first. Each related object is then visited as a secondary of this
        /// entry, author before change log.
        /// </summary>
        internal override void AcceptSecondary(ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);
            visitor.VisitSecondary(Author, this);
            visitor.VisitSecondary(ChangeLog, this);
        }

        /// <summary>
        /// The fields are private, yet the nested definition classes can still read and write them
        /// because nested types can access the private members of their enclosing type.
        /// </summary>
        public class Properties : ProjectLibraryObject.Properties
        {
            private ChangeLogEntryType ChangeLogEntryType;
            private DateTime Timestamp;
            private Guid AuthorId;
            /// <summary>
            /// This holds the reference for the Author relation. It is swapped atomically by
            /// AuthorRelationDefinition.SetObjectReference, while AuthorId stores the matching id
            /// separately.
            /// </summary>
            private ObjectReference<User> Author;
            private Guid ChangeLogId;
            private ObjectReference<ChangeLog> ChangeLog;

            public Properties()
            {
            }
            
            /// <summary>
            /// Static readonly definitions are read from AtlasModelDefinition.Current when
            /// Properties is first initialized, so they bind to the model that is current at that
            /// moment.
            /// </summary>
            internal static readonly AuthorIdPropertyDefinition AuthorIdProperty = AtlasModelDefinition.Current.ChangeLogEntry.AuthorIdProperty;
            
            internal static readonly ChangeLogIdPropertyDefinition ChangeLogIdProperty = AtlasModelDefinition.Current.ChangeLogEntry.ChangeLogIdProperty;

            internal static readonly ChangeLogEntryTypePropertyDefinition ChangeLogEntryTypeProperty = 
                AtlasModelDefinition.Current.ChangeLogEntry.ChangeLogEntryTypeProperty;

            internal static readonly TimestampPropertyDefinition TimestampProperty = 
                AtlasModelDefinition.Current.ChangeLogEntry.TimestampProperty;
            
            internal static readonly AuthorRelationDefinition AuthorProperty = 
                AtlasModelDefinition.Current.ChangeLogEntry.AuthorRelation;
            
            internal static readonly ChangeLogRelationDefinition ChangeLogProperty = 
                AtlasModelDefinition.Current.ChangeLogEntry.ChangeLogRelation;


            /// <summary>
            /// Get and set ignore the owning object and the transaction, and copy the Guid straight
            /// into or out of the storage field.
            /// </summary>
            public sealed class AuthorIdPropertyDefinition : ManyToOneIdPropertyDefinition<ChangeLogEntry, Properties>
            {
                public ChangeLogEntryDefinition Class { get; }

                internal AuthorIdPropertyDefinition(ChangeLogEntryDefinition @class) : base(@class, nameof(AuthorId))
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(ChangeLogEntry propertyObject, Properties propertyStorage,
                    Transaction transaction)
                {
                    return propertyStorage.AuthorId;
                }

                protected override void SetPropertyValue(ChangeLogEntry propertyObject, Properties propertyStorage,
                    Transaction transaction, Guid value)
                {
                    propertyStorage.AuthorId = value;
                }
            }

            /// <summary>
            /// Plain value property. The enum is stored as is, with no validation in these
            /// accessors.
            /// </summary>
            public sealed class ChangeLogEntryTypePropertyDefinition : PropertyDefinition<ChangeLogEntry, Properties, ChangeLogEntryType>
            {
                public ChangeLogEntryDefinition Class { get; }

                internal ChangeLogEntryTypePropertyDefinition(ChangeLogEntryDefinition @class) : base(@class, nameof(ChangeLogEntryType))
                {
                    Class = @class;
                }

                protected override ChangeLogEntryType GetPropertyValue(ChangeLogEntry propertyObject, Properties propertyStorage,
                    Transaction transaction)
                {
                    return propertyStorage.ChangeLogEntryType;
                }

                protected override void SetPropertyValue(ChangeLogEntry propertyObject, Properties propertyStorage,
                    Transaction transaction, ChangeLogEntryType value)
                {
                    propertyStorage.ChangeLogEntryType = value;
                }
            }

            public sealed class ChangeLogIdPropertyDefinition : ManyToOneIdPropertyDefinition<ChangeLogEntry, Properties>
            {
                public ChangeLogEntryDefinition Class { get; }

                internal ChangeLogIdPropertyDefinition(ChangeLogEntryDefinition @class) : base(@class, nameof(ChangeLogId))
                {
                    Class = @class;
                }

                protected override Guid GetPropertyValue(ChangeLogEntry propertyObject, Properties propertyStorage,
                    Transaction transaction)
                {
                    return propertyStorage.ChangeLogId;
                }

                protected override void SetPropertyValue(ChangeLogEntry propertyObject, Properties propertyStorage,
                    Transaction transaction, Guid value)
                {
                    propertyStorage.ChangeLogId = value;
                }
            }

            /// <summary>
            /// Stores the DateTime exactly as given, keeping its Kind; the factories without a
            /// timestamp supply local time.
            /// </summary>
            public sealed class TimestampPropertyDefinition : PropertyDefinition<ChangeLogEntry, Properties, DateTime>
            {
                public ChangeLogEntryDefinition Class { get; }

                internal TimestampPropertyDefinition(ChangeLogEntryDefinition @class) : base(@class, nameof(Timestamp))
                {
                    Class = @class;
                }

                protected override DateTime GetPropertyValue(ChangeLogEntry propertyObject, Properties propertyStorage,
                    Transaction transaction)
                {
                    return propertyStorage.Timestamp;
                }

                protected override void SetPropertyValue(ChangeLogEntry propertyObject, Properties propertyStorage,
                    Transaction transaction, DateTime value)
                {
                    propertyStorage.Timestamp = value;
                }
            }

            /// <summary>
            /// Author is a many-to-one relation to User, with AuthorId as its id property.
            /// </summary>
            public sealed class AuthorRelationDefinition : ManyToOneRelationDefinition<ChangeLogEntry, Properties, User>
            {
                public ChangeLogEntryDefinition Class { get; }
                public UserDefinition RelatedClass { get; }

				/// <summary>
				/// Returns null, so no User-side collection of entries is linked to this relation.
				/// ChangeLogRelationDefinition, by contrast, returns ChangeLogEntriesRelation.
				/// </summary>
				public override IOneToManyRelationDefinition<User, ChangeLogEntry> RelatedRelation
				{
					get { return null; }
				}

				public override ManyToOneIdPropertyDefinition<ChangeLogEntry, Properties> RelatedObjectIdProperty
				{
					get { return Class.AuthorIdProperty; }
				}

				internal AuthorRelationDefinition(ChangeLogEntryDefinition @class)
                    : base(@class, nameof(Author), @class.Model.User)
                {
                    Class = @class;
                    RelatedClass = @class.Model.User;
                }
                
                protected override ObjectReference<User> GetObjectReference(ChangeLogEntry propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Author;
                }

                /// <summary>
                /// Interlocked.Exchange makes the swap atomic. The method returns the reference it
                /// was given, not the previous value that Exchange returns.
                /// </summary>
                protected override ObjectReference<User> SetObjectReference(ChangeLogEntry propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<User> objectReference)
                {
                    Interlocked.Exchange(ref propertyStorage.Author, objectReference);
                    return objectReference;
                }

                /// <summary>
                /// Resolves an id to a User through the cache of the entry's library repository, so
                /// the entry's Library must be available when this runs.
                /// </summary>
                protected override User GetRelatedObject(ChangeLogEntry propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<User>().GetItem(id);
                }
            }

            /// <summary>
            /// Many-to-one relation from an entry to its ChangeLog, with ChangeLogId as its id
            /// property.
            /// </summary>
            public sealed class ChangeLogRelationDefinition : ManyToOneRelationDefinition<ChangeLogEntry, Properties, ChangeLog>
            {
                public ChangeLogEntryDefinition Class { get; }
                public ChangeLogDefinition RelatedClass { get; }
                
				/// <summary>
				/// This ties the relation to the ChangeLog definition's ChangeLogEntriesRelation,
				/// making it the entry side of that one-to-many relation.
				/// </summary>
				public override IOneToManyRelationDefinition<ChangeLog, ChangeLogEntry> RelatedRelation
				{
					get { return RelatedClass.ChangeLogEntriesRelation; }
				}

				public override ManyToOneIdPropertyDefinition<ChangeLogEntry, Properties> RelatedObjectIdProperty
				{
					get { return Class.ChangeLogIdProperty; }
				}

				internal ChangeLogRelationDefinition(ChangeLogEntryDefinition @class)
                    : base(@class, nameof(ChangeLog), @class.Model.ChangeLog)
                {
                    Class = @class;
                    RelatedClass = @class.Model.ChangeLog;
                }
                
                protected override ObjectReference<ChangeLog> GetObjectReference(ChangeLogEntry propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.ChangeLog;
                }

                /// <summary>
                /// Same atomic swap as the Author relation, and it likewise returns the reference
                /// passed in.
                /// </summary>
                protected override ObjectReference<ChangeLog> SetObjectReference(ChangeLogEntry propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<ChangeLog> objectReference)
                {
                    Interlocked.Exchange(ref propertyStorage.ChangeLog, objectReference);
                    return objectReference;
                }

                /// <summary>
                /// Looks up the ChangeLog by id in the library repository's cache, just as the
                /// Author lookup does.
                /// </summary>
                protected override ChangeLog GetRelatedObject(ChangeLogEntry propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<ChangeLog>().GetItem(id);
                }
            }
        }
    }
}

/*
 * Models one row of a location table: a named entity that belongs to one LocationTable and owns a
 * set of LocationTableRowEntry objects. The table link is stored like the other many-to-one
 * relations, as a Guid plus an ObjectReference in the Properties storage, and declares Rows on
 * LocationTable as its inverse. Entries is a relationship set whose inverse is each entry's
 * TableRow, and it must be created in InitializeCollectionProperties before use. AddEntry sets an
 * entry's back-reference, adds the entry to Entries and then notifies the owning table if there is
 * one. Visiting walks the entries as primary children and the table as a secondary reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Internals;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    [InternalDoNotObfuscate]
    public partial class LocationTableRow : Entity
    {
        /// <summary>
        /// Raw key of the owning table. It is hidden from editor browsing and writable only inside
        /// this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid TableId
        {
            get => GetProperty(Properties.TableIdProperty);
            private set => SetProperty(Properties.TableIdProperty, value);
        }
        /// <summary>
        /// Unlike the id, this navigation property has a public setter, so callers outside the
        /// class can assign the owning table.
        /// </summary>
        [NotMapped]
        public LocationTable Table
        {
            get => GetProperty(Properties.TableProperty);
            set => SetProperty(Properties.TableProperty, value);
        }

        /// <summary>
        /// Holds null until InitializeCollectionProperties runs. The null! only silences the
        /// nullable warning, so any use of Entries before then, including AddEntry, fails on a null
        /// reference.
        /// </summary>
        [NotMapped]
        public ProjectLibraryObjectRelationshipSet<LocationTableRowEntry, LocationTableRow> Entries { get; private set; } = null!;

        /// <summary>
        /// Base initialization runs first. The set is then bound to this row and to the Entries
        /// relation definition.
        /// </summary>
        protected override void InitializeCollectionProperties()
        {
            base.InitializeCollectionProperties();

            Entries = new ProjectLibraryObjectRelationshipSet<LocationTableRowEntry, LocationTableRow>(this, Definition.Entries);
        }

        /// <summary>
        /// After the base checks, this flags a reference to a deleted table.
        /// </summary>
        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

            context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Table, nameof(Table));
        }

        public override EntityType EntityType => EntityType.LocationTableRow;
        
        /// <summary>
        /// Typed view of DefinitionOverride. The cast holds because DefinitionOverride always
        /// returns the LocationTableRow definition.
        /// </summary>
        public LocationTableRowDefinition Definition => (LocationTableRowDefinition)DefinitionOverride;
        private protected override ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.LocationTableRow;
        
        protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }
        
        /// <summary>
        /// Per-instance storage whose static definitions read AtlasModelDefinition.Current when the
        /// type is initialized. Entries has no field here because its items live in the
        /// relationship set on the row.
        /// </summary>
        public class Properties : Entity.Properties
        {
            internal static readonly TableIdPropertyDefinition TableIdProperty = AtlasModelDefinition.Current.LocationTableRow.TableId;
            internal static readonly TableRelationDefinition TableProperty = AtlasModelDefinition.Current.LocationTableRow.Table;

            private Guid TableId;
            private ObjectReference<LocationTable>? Table;

            public sealed class TableIdPropertyDefinition : ManyToOneIdPropertyDefinition<LocationTableRow, Properties>
            {
                public LocationTableRowDefinition Class { get; }

                internal TableIdPropertyDefinition(LocationTableRowDefinition @class)
                    : base(@class, nameof(TableId))
                {
                    Class = @class;
                }
                
                protected override Guid GetPropertyValue(LocationTableRow propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.TableId;
                }

                protected override void SetPropertyValue(LocationTableRow propertyObject, Properties propertyStorage, Transaction transaction, Guid value)
                {
                    propertyStorage.TableId = value;
                }
            }
            /// <summary>
            /// Describes the one-to-many link from a row to its entries, with each entry's TableRow
            /// relation as the inverse.
            /// </summary>
            public sealed class EntriesRelationDefinition : OneToManyRelationDefinition<LocationTableRow, LocationTableRowEntry>
            {
                public LocationTableRowDefinition Class { get; }
                public LocationTableRowEntryDefinition RelatedClass { get; }

                public override IManyToOneRelationDefinition<LocationTableRowEntry, LocationTableRow> RelatedRelation
                {
                    get => RelatedClass.TableRow;
                }

                internal EntriesRelationDefinition(LocationTableRowDefinition @class)
                    : base(@class, nameof(Entries), @class.Model.LocationTableRowEntry)
                {
                    Class = @class;
                    RelatedClass = @class.Model.LocationTableRowEntry;
                }

                /// <summary>
                /// Rejects a null row, then returns that row's own Entries set.
                /// </summary>
                public override ModelOneToManySet<LocationTableRowEntry, LocationTableRow> GetRelatedObjects(LocationTableRow @object)
                {
                    Contract.RequiresNotNull(@object, nameof(@object));
                    return @object.Entries;
                }
            }
            public sealed class TableRelationDefinition : ManyToOneRelationDefinition<LocationTableRow, Properties, LocationTable>
            {
                public LocationTableRowDefinition Class { get; }
                public LocationTableDefinition RelatedClass { get; }

                /// <summary>
                /// Unlike the LocationTableDocument relations, this one declares an inverse: the
                /// Rows relation on LocationTable.
                /// </summary>
                public override IOneToManyRelationDefinition<LocationTable, LocationTableRow> RelatedRelation
                {
                    get => RelatedClass.Rows;
                }
                
                public override ManyToOneIdPropertyDefinition<LocationTableRow, Properties> RelatedObjectIdProperty
                {
                    get => Class.TableId;
                }
                
                internal TableRelationDefinition(LocationTableRowDefinition @class)
                    : base(@class, nameof(Table), @class.Model.LocationTable)
                {
                    Class = @class;
                    RelatedClass = @class.Model.LocationTable;
                }
                
                protected override ObjectReference<LocationTable>? GetObjectReference(LocationTableRow propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Table;
                }
                /// <summary>
                /// Swaps the stored reference atomically with Interlocked.Exchange and returns the
                /// reference that was passed in.
                /// </summary>
                protected override ObjectReference<LocationTable>? SetObjectReference(LocationTableRow propertyObject, Properties propertyStorage, Transaction transaction, ObjectReference<LocationTable>? objectReference)
                {
                    Interlocked.Exchange(ref propertyStorage.Table, objectReference);
                    return objectReference;
                }
                /// <summary>
                /// Looks the table up by id in the owning library's repository cache. The result
                /// may be null.
                /// </summary>
                protected override LocationTable? GetRelatedObject(LocationTableRow propertyObject, Guid id)
                {
                    return propertyObject.Library.Repository.GetCache<LocationTable>().GetItem(id);
                }
            }
        }

        /// <summary>
        /// Materialization constructor: it passes a Guid.Empty id and a null name, author and
        /// owner.
        /// </summary>
        private LocationTableRow()
            : base(InstantiationReason.Materialization, Guid.Empty, null, null, null)
        {}

        /// <summary>
        /// Internal path with no author and no owner. A null id is replaced by a new Guid in the
        /// private constructor.
        /// </summary>
        internal LocationTableRow(Guid? id, string name)
            : this(id, name, null, null)
        {}

        /// <summary>
        /// Public path. Because id is null, every row created this way gets a new Guid.
        /// </summary>
        public LocationTableRow(string name, User? author, User? owner)
            : this(id: null, name, author, owner)
        {}

        /// <summary>
        /// The constructor the others lead to; a null id gets a new one.
        /// </summary>
        private LocationTableRow(Guid? id, string name, User? author, User? owner)
            : base(InstantiationReason.Creation, id ?? Guid.NewGuid(), name, author, owner)
        {}

        /// <summary>
        /// Rebuilds a row with a given id and owner but no author. A null guid still produces a
        /// fresh id.
        /// </summary>
        internal static LocationTableRow Recreate(Guid? guid, string name, User? owner)
        {
            return new LocationTableRow(guid, name, null, owner);
        }
        
        /// <summary>
        /// Creates a row with a new id and a null name, pushing null through the non-nullable name
        /// parameter.
        /// </summary>
        public static LocationTableRow ForTemporaryUse()
        {
            return new LocationTableRow(id: null, name: null);
        }

        /// <summary>
        /// The order matters. The entry's TableRow is set before the entry joins Entries, and the
        /// table is notified only afterwards, so OnAddedEntry receives an entry that is already
        /// linked both ways. A row that is not yet in a table skips the notification, and a null
        /// entry fails at the first line.
        /// </summary>
        public void AddEntry(LocationTableRowEntry entry)
        {
            entry.TableRow = this;
            Entries.Add(entry);

            if (Table == null)
            {
                return;
            }

            Table.OnAddedEntry(entry);
        }

        /// <summary>
        /// Adds entries one at a time through AddEntry, so each one gets its back-reference and
        /// table notification. If one entry fails, the loop stops and the earlier entries stay
        /// added.
        /// </summary>
        public void AddEntries(IEnumerable<LocationTableRowEntry> locationTableRowEntries)
        {
            foreach (var entry in locationTableRowEntries)
            {
                AddEntry(entry);
            }
        }

        /// <summary>
        /// Returns the first entry whose Document compares equal with ==, or null when none matches
        /// or the row has no entries. For example, with entries for documents A and B, asking for B
        /// returns the second entry and asking for C returns null.
        /// </summary>
        public LocationTableRowEntry? GetEntry(Document requestedDocument)
        {
            return Entries.FirstOrDefault(entry => entry.Document == requestedDocument);
        }

        /// <summary>
        /// Checks that TableId names an existing LocationTable, reading the raw id rather than the
        /// resolved reference.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);

            context.CheckItemExists<LocationTable>(this, TableId, nameof(TableId));
        }

        /// <summary>
        /// Adds no checks beyond those of the base class.
        /// </summary>
        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
        }

        /// <summary>
        /// After the base visit, visits every entry as a primary child of this row, in the order
        /// Entries yields them.
        /// </summary>
        internal override void AcceptPrimary(Visiting.ProjectVisitorHelper visitor)
        {
            base.AcceptPrimary(visitor);

            foreach (var entry in Entries)
            {
                visitor.VisitPrimary(entry, this);
            }
        }

        /// <summary>
        /// Visits the owning table only through VisitSecondary, passing this row as the second
        /// argument.
        /// </summary>
        internal override void AcceptSecondary(Visiting.ProjectVisitorHelper visitor)
        {
            base.AcceptSecondary(visitor);

            visitor.VisitSecondary(Table, this);
        }
    }
}

/*
 * Holds the per-instance storage of a location table row entry and the six property definitions
 * that read and write it. Each of the three links has a Guid id field and an ObjectReference
 * field. An id definition reads and writes the id field. A relation definition reads and swaps the
 * reference, names its id definition as RelatedObjectIdProperty, and fetches a related object by
 * id from the owning library's repository cache. The static fields take their definitions from
 * AtlasModelDefinition.Current when the type is first initialized, so that model definition must
 * be available by then.
 */
using System;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Definitions;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
	public partial class LocationTableRowEntry
	{
		public partial class Properties : ProjectLibraryObject.Properties
		{
			/// <summary>
			/// Private, yet reachable by the definition classes below, because nested types may
			/// access their enclosing type's private members.
			/// </summary>
			private Guid DocumentId;
			/// <summary>
			/// The reference field swapped by SetObjectReference; DocumentId holds the matching id.
			/// </summary>
			private ObjectReference< Document > Document;
			private Guid LocationId;
			private ObjectReference< Location > Location;
			private Guid TableRowId;
			private ObjectReference< LocationTableRow > TableRow;

			/// <summary>
			/// These are the same instances held on the model's LocationTableRowEntry definition,
			/// so the entity's getters and setters and the model definition share one set of
			/// descriptors.
			/// </summary>
			internal static readonly DocumentIdPropertyDefinition DocumentIdProperty = AtlasModelDefinition.Current.LocationTableRowEntry.DocumentId;
			internal static readonly DocumentRelationDefinition DocumentProperty = AtlasModelDefinition.Current.LocationTableRowEntry.Document;

			internal static readonly LocationIdPropertyDefinition LocationIdProperty = AtlasModelDefinition.Current.LocationTableRowEntry.LocationId;
			internal static readonly LocationRelationDefinition LocationProperty = AtlasModelDefinition.Current.LocationTableRowEntry.Location;

			internal static readonly TableRowIdPropertyDefinition TableRowIdProperty = AtlasModelDefinition.Current.LocationTableRowEntry.TableRowId;
			internal static readonly TableRowRelationDefinition TableRowProperty = AtlasModelDefinition.Current.LocationTableRowEntry.TableRow;

			#region Related property definitions

				#region DocumentId

				/// <summary>
				/// Maps the "DocumentId" name to the storage field; neither accessor uses the
				/// object or the transaction, so each is a plain field read or write.
				/// </summary>
				public sealed class DocumentIdPropertyDefinition : ManyToOneIdPropertyDefinition< LocationTableRowEntry, Properties >
				{
					public LocationTableRowEntryDefinition Class { get; }

					internal DocumentIdPropertyDefinition( LocationTableRowEntryDefinition @class ) : base( @class, "DocumentId" )
					{
						Class = @class;
					}

					protected override Guid GetPropertyValue( LocationTableRowEntry propertyObject, Properties propertyStorage, Transaction transaction ) => propertyStorage.DocumentId;
					protected override void SetPropertyValue( LocationTableRowEntry propertyObject, Properties propertyStorage, Transaction transaction, Guid value ) => propertyStorage.DocumentId = value;
				}

				#endregion

				#region Document

				public sealed class DocumentRelationDefinition : ManyToOneRelationDefinition< LocationTableRowEntry, Properties, Document >
				{
					public LocationTableRowEntryDefinition Class { get; }
					public DocumentDefinition RelatedClass { get; }
					/// <summary>
					/// Null because no inverse relation is declared on the document side.
					/// </summary>
					public override IOneToManyRelationDefinition<Document, LocationTableRowEntry> RelatedRelation => null;

					/// <summary>
					/// Ties this relation to the DocumentId definition that holds the referenced
					/// document's Guid.
					/// </summary>
					public override ManyToOneIdPropertyDefinition< LocationTableRowEntry, Properties > RelatedObjectIdProperty => Class.DocumentId;

					internal DocumentRelationDefinition( LocationTableRowEntryDefinition @class ) : base( @class, "Document", @class.Model.Document )
					{
						Class = @class;
						RelatedClass = @class.Model.Document;
					}

					protected override ObjectReference< Document > GetObjectReference( LocationTableRowEntry propertyObject, Properties propertyStorage, Transaction transaction ) =>
						propertyStorage.Document;

					protected override ObjectReference< Document > SetObjectReference( LocationTableRowEntry propertyObject, Properties propertyStorage, Transaction transaction,
						ObjectReference< Document > objectReference )
					{
						// Interlocked.Exchange stores the new reference with a full memory fence;
						// the old reference it returns is dropped, and the new one is handed back
						// to the caller.
						Interlocked.Exchange( ref propertyStorage.Document, objectReference );
						return objectReference;
					}

					/// <summary>
					/// Looks the id up in the Document cache of the repository of this entry's
					/// library; what comes back for an unknown id depends on that cache.
					/// </summary>
					protected override Document GetRelatedObject( LocationTableRowEntry propertyObject, Guid id ) => propertyObject.Library.Repository.GetCache< Document >().GetItem( id );
				}

				#endregion

				#region LocationId

				public sealed class LocationIdPropertyDefinition : ManyToOneIdPropertyDefinition< LocationTableRowEntry, Properties >
				{
					public LocationTableRowEntryDefinition Class { get; }

					internal LocationIdPropertyDefinition( LocationTableRowEntryDefinition @class ) : base( @class, "LocationId" )
					{
						Class = @class;
					}

					/// <summary>
					/// Same plain field access as DocumentId, on the LocationId field.
					/// </summary>
					protected override Guid GetPropertyValue( LocationTableRowEntry propertyObject, Properties propertyStorage, Transaction transaction ) => propertyStorage.LocationId;
					protected override void SetPropertyValue( LocationTableRowEntry propertyObject, Properties propertyStorage, Transaction transaction, Guid value ) => propertyStorage.LocationId = value;
				}

				#endregion

				#region Location

				public sealed class LocationRelationDefinition : ManyToOneRelationDefinition< LocationTableRowEntry, Properties, Location >
				{
					public LocationTableRowEntryDefinition Class { get; }
					public LocationDefinition RelatedClass { get; }
					/// <summary>
					/// As with Document, no inverse relation is declared on the location side.
					/// </summary>
					public override IOneToManyRelationDefinition<Location, LocationTableRowEntry> RelatedRelation => null;

					public override ManyToOneIdPropertyDefinition< LocationTableRowEntry, Properties > RelatedObjectIdProperty => Class.LocationId;

					internal LocationRelationDefinition( LocationTableRowEntryDefinition @class ) : base( @class, "Location", @class.Model.Location )
					{
						Class = @class;
						RelatedClass = @class.Model.Location;
					}

					protected override ObjectReference< Location > GetObjectReference( LocationTableRowEntry propertyObject, Properties propertyStorage, Transaction transaction ) =>
						propertyStorage.Location;

					protected override ObjectReference< Location > SetObjectReference( LocationTableRowEntry propertyObject, Properties propertyStorage, Transaction transaction,
						ObjectReference< Location > objectReference )
					{
						// Same fenced swap as for Document, on the Location field.
						Interlocked.Exchange( ref propertyStorage.Location, objectReference );
						return objectReference;
					}

					/// <summary>
					/// Resolves the id through the Location cache of the entry's own library
					/// repository.
					/// </summary>
					protected override Location GetRelatedObject( LocationTableRowEntry propertyObject, Guid id ) => propertyObject.Library.Repository.GetCache< Location >().GetItem( id );
				}

				#endregion

				#region TableRowId

				public sealed class TableRowIdPropertyDefinition : ManyToOneIdPropertyDefinition< LocationTableRowEntry, Properties >
				{
					public LocationTableRowEntryDefinition Class { get; }

					internal TableRowIdPropertyDefinition( LocationTableRowEntryDefinition @class ) : base( @class, "TableRowId" )
					{
						Class = @class;
					}

					/// <summary>
					/// Same plain field access, on the TableRowId field.
					/// </summary>
					protected override Guid GetPropertyValue( LocationTableRowEntry propertyObject, Properties propertyStorage, Transaction transaction ) => propertyStorage.TableRowId;
					protected override void SetPropertyValue( LocationTableRowEntry propertyObject, Properties propertyStorage, Transaction transaction, Guid value ) => propertyStorage.TableRowId = value;
				}

				#endregion

				#region TableRow

				public sealed class TableRowRelationDefinition : ManyToOneRelationDefinition< LocationTableRowEntry, Properties, LocationTableRow >
				{
					public LocationTableRowEntryDefinition Class { get; }
					public LocationTableRowDefinition RelatedClass { get; }
					/// <summary>
					/// The only link with an inverse: the Entries relation of the table-row
					/// definition, so a row's entry set and this reference describe the same link.
					/// </summary>
					public override IOneToManyRelationDefinition<LocationTableRow, LocationTableRowEntry> RelatedRelation => RelatedClass.Entries;

					public override ManyToOneIdPropertyDefinition< LocationTableRowEntry, Properties > RelatedObjectIdProperty => Class.TableRowId;

					internal TableRowRelationDefinition( LocationTableRowEntryDefinition @class ) : base( @class, "TableRow", @class.Model.LocationTableRow )
					{
						Class = @class;
						RelatedClass = @class.Model.LocationTableRow;
					}

					protected override ObjectReference< LocationTableRow > GetObjectReference( LocationTableRowEntry propertyObject, Properties propertyStorage, Transaction transaction ) =>
						propertyStorage.TableRow;

					protected override ObjectReference< LocationTableRow > SetObjectReference( LocationTableRowEntry propertyObject, Properties propertyStorage, Transaction transaction,
						ObjectReference< LocationTableRow > objectReference )
					{
						// Same fenced swap, on the TableRow field.
						Interlocked.Exchange( ref propertyStorage.TableRow, objectReference );
						return objectReference;
					}

					/// <summary>
					/// Resolves the id through the LocationTableRow cache of the entry's own
					/// library repository.
					/// </summary>
					protected override LocationTableRow GetRelatedObject( LocationTableRowEntry propertyObject, Guid id ) => propertyObject.Library.Repository.GetCache< LocationTableRow >().GetItem( id );
				}

				#endregion

			#endregion
		}
	}
}

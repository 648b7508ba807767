/*
 * Exposes an entry's three links, to a document, a location and a table row, each as a pair of a
 * Guid id property and an object property. All six properties read and write through the
 * definitions held as static fields of the nested Properties class, which also stores the values.
 * The id setters are private and hidden from editors, so code outside the class can change a link
 * only through the object property. The deleted-integrity check passes the document and table-row
 * references to the context.
 */
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using System;
using System.ComponentModel;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using System.ComponentModel.DataAnnotations.Schema;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
	[ InternalDoNotObfuscate ]
	public partial class LocationTableRowEntry : ProjectLibraryObject
	{
		/// <summary>
		/// The cast holds because DefinitionOverride returns the model's LocationTableRowEntry
		/// definition.
		/// </summary>
		public LocationTableRowEntryDefinition Definition
		{
			get { return (LocationTableRowEntryDefinition)DefinitionOverride; }
		}

		/// <summary>
		/// Read from AtlasModelDefinition.Current on every access rather than kept on the instance.
		/// </summary>
		private protected override ClassDefinition DefinitionOverride { get { return AtlasModelDefinition.Current.LocationTableRowEntry; } }

		/// <summary>
		/// Supplies the nested Properties storage that holds the id and reference fields read by
		/// the property definitions.
		/// </summary>
		protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage() { return new Properties(); }
		
		#region Relationships

			#region DocumentId

			/// <summary>
			/// Hidden from editor completion; the value lives in the storage's DocumentId field and
			/// is reached through DocumentIdProperty.
			/// </summary>
			[EditorBrowsable( EditorBrowsableState.Never )]
			public Guid DocumentId
			{
				get { return GetProperty< LocationTableRowEntry, Guid >( Properties.DocumentIdProperty ); }
				private set { SetProperty< LocationTableRowEntry, Guid >( Properties.DocumentIdProperty, value ); }
			}

			#endregion

			#region Document

			/// <summary>
			/// Not mapped as a column of its own; DocumentProperty names DocumentIdProperty as the
			/// id property behind this reference.
			/// </summary>
			[ NotMapped ]
			public Document Document
			{
				get { return GetProperty< LocationTableRowEntry, Document >( Properties.DocumentProperty ); }
				set { SetProperty< LocationTableRowEntry, Document >( Properties.DocumentProperty, value ); }
			}

			#endregion

			#region LocationId

			[EditorBrowsable( EditorBrowsableState.Never )]
			public Guid LocationId
			{
				get { return GetProperty< LocationTableRowEntry, Guid >( Properties.LocationIdProperty ); }
				private set { SetProperty< LocationTableRowEntry, Guid >( Properties.LocationIdProperty, value ); }
			}

			#endregion

			#region Location

			/// <summary>
			/// Same pattern as Document, paired with LocationId through LocationProperty.
			/// </summary>
			[ NotMapped ]
			public Location Location
			{
				get { return GetProperty< LocationTableRowEntry, Location >( Properties.LocationProperty ); }
				set { SetProperty< LocationTableRowEntry, Location >( Properties.LocationProperty, value ); }
			}

			#endregion

			#region TableRowId

			[EditorBrowsable( EditorBrowsableState.Never )]
			public Guid TableRowId
			{
				get { return GetProperty< LocationTableRowEntry, Guid >( Properties.TableRowIdProperty ); }
				private set { SetProperty< LocationTableRowEntry, Guid >( Properties.TableRowIdProperty, value ); }
			}

			#endregion

			#region TableRow

			/// <summary>
			/// Same pattern, paired with TableRowId; of the three links, only this one has an
			/// inverse relation on the related class.
			/// </summary>
			[ NotMapped ]
			public LocationTableRow TableRow
			{
				get { return GetProperty< LocationTableRowEntry, LocationTableRow >( Properties.TableRowProperty ); }
				set { SetProperty< LocationTableRowEntry, LocationTableRow >( Properties.TableRowProperty, value ); }
			}

			#endregion

		#endregion

		internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelDeletedIntegrity(context, primaryRelationReachable);

			// The primary-reachability flag is passed through unchanged; the context decides what
			// to report for a reference to a deleted object.
			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, Document, nameof(Document));
			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, TableRow, nameof(TableRow));
		}
	}
}

using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using System;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
	/// <summary>
	/// Row within a location table. Its relationships to the table and the location allow building up a table of contents.
	/// </summary>
	public partial class LocationTableRowEntry
	{
		/// <summary>
		/// Used when materializing from storage. The empty id is replaced by the stored one.
		/// </summary>
		private LocationTableRowEntry() : base( InstantiationReason.Materialization, Guid.Empty ) { }

		/// <summary>
		/// Creates an entry with a fresh id. TableRow is left unset and must be assigned
		/// separately, or the TableRowId existence check will report it.
		/// </summary>
		public LocationTableRowEntry( Location location, Document document ) : base( InstantiationReason.Creation, Guid.NewGuid() )
		{
			// Both arguments are required, so an entry always starts with a location and a
			// document.
			Contract.RequiresNotNull( location, nameof( location ) );
			Contract.RequiresNotNull( document, nameof( document ) );

			Location = location;
			Document = document;
		}

		/// <summary>
		/// Checks this instance's integrity in respect to its single data item.
		/// </summary>
		internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			base.CheckDataIntegrity(context);
			// Checks by id rather than by reference, so dangling foreign keys are found even when
			// the related object cannot be resolved.
			context.CheckItemExists<Location>(this, LocationId, nameof(LocationId));
			context.CheckItemExists<Document>(this, DocumentId, nameof(DocumentId));
			context.CheckItemExists<LocationTableRow>(this, TableRowId, nameof(TableRowId));
		}

		/// <summary>
		/// Checks this instance's integrity in context with the data model it is contained in.
		/// </summary>
		internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable) =>
			base.CheckModelIntegrity(context, primaryRelationReachable);

		/// <summary>
		/// Location is the primary (owning) relation for this entry, so a primary traversal reaches
		/// the entry through its location.
		/// </summary>
		internal override void AcceptPrimary(ProjectVisitorHelper visitor)
		{
			base.AcceptPrimary(visitor);
			visitor.VisitPrimary(Location, this);
		}

		/// <summary>
		/// Document and TableRow are only secondary links and are visited after the primary path.
		/// </summary>
		internal override void AcceptSecondary(ProjectVisitorHelper visitor)
		{
			base.AcceptSecondary(visitor);
			visitor.VisitSecondary(Document, this);
			visitor.VisitSecondary(TableRow, this);
		}
	}
}

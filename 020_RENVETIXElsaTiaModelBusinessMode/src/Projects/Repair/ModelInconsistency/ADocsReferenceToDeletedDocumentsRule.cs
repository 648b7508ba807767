/*
 * Repair rule that detaches location-table entries whose document is no longer primarily
 * reachable. Each reachable LocationTableDocument and LocationTableRowEntry that fails the check
 * has its document reference and its table or row reference both set to null.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
	internal sealed class ADocsReferenceToDeletedDocumentsRule : RepairModelInconsistencyRule
	{
		#region Public methods

		public override void Repair(RepairModelContext context)
		{
			foreach (var locationTableDocument in context.GetAllReachableItems<LocationTableDocument>())
			{
				if (!context.IsPrimaryReachable(locationTableDocument.Document))
				{
					// The table link is cleared together with the document, so an affected entry
					// is not left half-linked.
					locationTableDocument.SetProperty(LocationTableDocument.Properties.DocumentProperty, null);
					locationTableDocument.SetProperty(LocationTableDocument.Properties.LocationTableProperty, null);
				}
			}

			foreach (var locationTableRowEntry in context.GetAllReachableItems<LocationTableRowEntry>())
			{
				if (!context.IsPrimaryReachable(locationTableRowEntry.Document))
				{
					locationTableRowEntry.SetProperty(LocationTableRowEntry.Properties.DocumentProperty, null);
					locationTableRowEntry.SetProperty(LocationTableRowEntry.Properties.TableRowProperty, null);
				}
			}
		}
		#endregion

	}
}

/*
 * Repair rule that registers each quotation whose LocationId does not resolve to a stored Location
 * in the context's missing-location list. Its fix clears the stored LocationId within the repair
 * transaction and then assigns the replacement location. Quotations with an empty LocationId pass
 * the check and are left alone.
 */
using System;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
    internal class QuotationLocationRule : RepairDataInconsistencyRule
    {
        public override void Examine(RepairDataContext context)
        {
            foreach(Quotation quotation in context.GetItems<Quotation>())
            {
                if(!context.IsValidObjectId<Location>(quotation.LocationId))
                {
                    context.MissingLocations.RegisterMissingObject(quotation.LocationId, quotation, FixLocation);
                }
            }
        }

        void FixLocation(Core.ProjectLibraryObject obj, Location location, RepairDataContext context)
        {
            Quotation quotation = ((Quotation)obj);
            Quotation.Properties.LocationIdProperty.SetValue( quotation, context.Transaction, Guid.Empty);
            quotation.Location = location;
        }
    }
}

/*
 * Turns a quotation on a picture into a selection whose corners are the edges of the location's
 * bounding rectangle, while the base class sorts and iterates the quotations.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter
{
    public class QuotationToPictureSelectionConverter : QuotationToSelectionConverter
    {
        public QuotationToPictureSelectionConverter(ProjectSession projectSession, QDPXPictureSource source)
            : base(projectSession, source)
        {
        }

        protected override QDPXSelection GetSelection(Quotation quotation)
        {
            var selection = new QDPXPictureSelection(Source, quotation);

            // The quotation must carry a GraphicLocation; otherwise location is null and reading
            // BoundingRectangle throws.
            var location = quotation.Location as GraphicLocation;
            var rect = location.BoundingRectangle;
            selection.FirstX = rect.Left;
            selection.SecondX = rect.Right;
            selection.FirstY = rect.Top;
            selection.SecondY = rect.Bottom;

            return selection;
        }
    }
}

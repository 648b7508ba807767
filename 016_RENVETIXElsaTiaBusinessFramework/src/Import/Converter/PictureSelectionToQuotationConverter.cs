/*
 * Converts a picture selection, given as two corner points in any order, into a rectangle of
 * top-left corner plus width and height, and passes it to the apply action.
 */
using System;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter
{
    /// <summary>
    /// Converter for picture selection to quotation type converting
    /// </summary>
    public class PictureSelectionToQuotationConverter(ProjectSession projectSession, QDPXPictureSource source) : SelectionToQuotationConverter(projectSession, source)
    {

        /// <summary>
        /// Holds the source of the selection that is about to be converted
        /// </summary>
        public QDPXPictureSource? PictureSource => Source as QDPXPictureSource;

        /// <inheritdoc />
        protected override void ConvertSelectionLocation<T>(T selection, Action<T, Location> applyAction)
        {
            // Any other selection type makes the cast null, and it is ignored without calling
            // applyAction.
            QDPXPictureSelection? qdpxSelection = selection as QDPXPictureSelection;
            if (qdpxSelection == null) return;

            // The smaller coordinates form the top-left corner and the absolute differences give
            // the size, so corners (50, 80) and (10, 20) yield x 10, y 20, width 40, height 60;
            // two identical points give zero width and height.
            int x = qdpxSelection.FirstX <= qdpxSelection.SecondX ? qdpxSelection.FirstX : qdpxSelection.SecondX;
            int y = qdpxSelection.FirstY <= qdpxSelection.SecondY ? qdpxSelection.FirstY : qdpxSelection.SecondY;
            int width = Math.Abs(qdpxSelection.FirstX - qdpxSelection.SecondX);
            int height = Math.Abs(qdpxSelection.FirstY - qdpxSelection.SecondY);
            var location = new GraphicLocation(x, y, width, height);
            applyAction(selection, location);
        }
    }
}

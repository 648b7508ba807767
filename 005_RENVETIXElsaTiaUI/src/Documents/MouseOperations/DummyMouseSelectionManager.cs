/*
 * Provides a mouse selection manager that allows no interaction: no annotation group can be
 * resized or moved, no point starts a selection, and every resulting-location query returns null.
 */
using System.Windows;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.Documents.MouseOperations
{
    internal class DummyMouseSelectionManager : MouseSelectionManager
    {
        /// <summary>
        /// Passes the overlay to the base class and adds no state of its own, so instances behave
        /// the same whatever overlay they receive.
        /// </summary>
        public DummyMouseSelectionManager(DocumentOverlay documentOverlay) : base(documentOverlay)
        {
        }

        public override bool CanResize(AnnotationGroup annotationGroup)
        {
            return false;
        }

        public override bool CanMove(AnnotationGroup annotationGroup)
        {
            return false;
        }

        public override bool CanSelect(System.Windows.Point originalPosition)
        {
            return false;
        }

        /// <summary>
        /// The three GetResultingLocation methods ignore the session and both drag offsets and
        /// return null in every case.
        /// </summary>
        public override ILocation GetResultingLocationForSelect(MouseSelectSession session, double horizontalChange, double verticalChange)
        {
            return null;
        }

        public override ILocation GetResultingLocationForResize(MouseResizeSession session, double horizontalChange, double verticalChange)
        {
            return null;
        }

        public override ILocation GetResultingLocationForMove(MouseMoveSession session, double horizontalChange, double verticalChange)
        {
            return null;
        }
    }
}

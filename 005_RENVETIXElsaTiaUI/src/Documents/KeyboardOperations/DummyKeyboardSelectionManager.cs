/*
 * A KeyboardSelectionManager whose CanSelect reports false for every position, leaving all other
 * behaviour to the base class.
 */
using System.Windows;

using RENVETIX.ElsaTia.Model.QuotationLocation;

using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;


namespace RENVETIX.ElsaTia.UI.Documents.KeyboardOperations
{
    class DummyKeyboardSelectionManager : KeyboardSelectionManager
    {
        public DummyKeyboardSelectionManager(DocumentOverlay documentOverlay) : base(documentOverlay) { }


        public override bool CanSelect(Point originalPosition)
        {
            // The position is ignored entirely.
            return false;
        }
    }
}

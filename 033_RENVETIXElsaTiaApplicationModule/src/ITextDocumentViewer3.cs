/*
 * Extends IDocumentViewer for text documents. It maps a point to a RichEditTextLocation, exposes
 * the rich edit control, toggles paragraph numbers and reports edit mode.
 */
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
    internal interface ITextDocumentViewer3 : IDocumentViewer
    {
        RichEditTextLocation GetTextLocationFromPoint(Point position, ITextLocation oppositeLocation, bool oppositeLocationAtStart);

        Internals.Overrides.AtlasRichEditControl DocumentControl { get; }
        bool ShowParagraphNumbers { get; set; }

        bool IsInEditMode { get; }
    }
}

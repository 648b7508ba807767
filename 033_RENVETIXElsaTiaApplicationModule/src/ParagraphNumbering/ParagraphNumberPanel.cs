/*
 * Items panel for the paragraph numbers whose scroll-owner invalidation is empty, so moving its
 * Offset never updates a surrounding scroll owner.
 */
using RENVETIX.ElsaTia.UI.Documents.Internals;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.ParagraphNumbering;

internal class ParagraphNumberPanel : ZoomableCanvasBase
{
	protected override void InvalidateScrollOwnerScrollInfo()
	{
	}
}

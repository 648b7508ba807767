/*
 * Handles user actions in the margin: drag queries and drops, double and right clicks, and the
 * context menu.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;

namespace RENVETIX.ElsaTia.UI.Documents.Margin {
	public interface IDocumentMarginBusinessLogic {
		DragDropEffects? QueryMarginDrop(DragEventArgs e, Annotation annotation, SubAnnotation subAnnotation);
		DropOperation PerformMarginDrop(DragEventArgs e, Annotation annotation, SubAnnotation subAnnotation);

        /// <summary>
        /// Both click methods receive the annotation, the sub-annotation, the mouse position and
        /// both rectangles, so they need not look these up.
        /// </summary>
        void MarginDoubleClick(Annotation annotation, SubAnnotation subAnnotation, Point position, Rect annotationRectangle, Rect subAnnotationRectangle);
        void MarginRightClick(Annotation annotation, SubAnnotation subAnnotation, Point position, Rect annotationRectangle, Rect subAnnotationRectangle);
        ContextMenu CreateMarginContextMenu();
	}
}

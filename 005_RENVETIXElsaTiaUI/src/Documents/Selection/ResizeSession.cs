/*
 * Base for resize sessions. It only supplies the localized quotation action message for resizing
 * and otherwise defers to SizeOrMoveSession.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

namespace RENVETIX.ElsaTia.UI.Documents.Selection
{
	public abstract class ResizeSession : SizeOrMoveSession
	{
		protected internal override UiString QuotationActionMessage => UiStrings.ResizeSession__Resize_Quotation.UiString();

		protected ResizeSession(LocationBasedAnnotationGroup annotationGroup) : base(annotationGroup)
		{
		}
	}
}

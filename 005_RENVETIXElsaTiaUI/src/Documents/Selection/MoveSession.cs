/*
 * Base for move sessions. It only supplies the localized quotation action message for moving and
 * otherwise defers to SizeOrMoveSession.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

namespace RENVETIX.ElsaTia.UI.Documents.Selection
{
	public abstract class MoveSession : SizeOrMoveSession
	{
		protected internal override UiString QuotationActionMessage => UiStrings.MoveSession__Move_Quotation.UiString();

		protected MoveSession(LocationBasedAnnotationGroup annotationGroup) : base(annotationGroup)
		{
		}
	}
}

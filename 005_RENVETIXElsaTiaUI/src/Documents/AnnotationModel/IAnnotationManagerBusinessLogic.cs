/*
 * Supplies the quotation actions, the quotation helper and the drag-and-drop data objects that
 * annotation handling asks for.
 */
using System.Windows;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel {
	public interface IAnnotationManagerBusinessLogic {
		CreateQuotationAction GetCreateQuotationAction();
		RelocateQuotationAction GetRelocateQuotationAction(QuotationAnnotationGroup quotationAnnotationGroup);
		GetOrCreateQuotationHelper CreateQuotationHelper(QuotationAnnotationGroup quotationAnnotationGroup);
		/// <summary>
		/// Both overloads take params arrays, so a caller may pass any number of annotations or
		/// sub-annotations, including none.
		/// </summary>
		DataObject GetDragDataObject(params Annotation[] annotations);
		DataObject GetDragDataObject(params SubAnnotation[] subAnnotations);
	}
}

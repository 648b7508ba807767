/*
 * Loads the PDF model of a medium and repairs character issues in it. If the repair reports a
 * change, the model is written back over the existing attachment. Loading reuses
 * LoadPDFDocumentModelAction in the ambient transaction. A builder failure leaves Document unset,
 * and the action then returns null without writing anything.
 */
using CompactPdfDocument = RENVETIX.ElsaTia.Common.Pdf.Model.CompactPdfDocument;
using CompactPdfDocumentWithLocations = RENVETIX.ElsaTia.Model.PDF.CompactPdfDocumentWithLocations;
using CompactPdfDocumentBuilderException = RENVETIX.ElsaTia.Common.Pdf.Model.DocumentBuilder.DocumentBuilderException;
using Medium = RENVETIX.ElsaTia.Model.CoreModel.Medium;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;

public class ValidatePDFDocumentModelAction : PDFDocumentModelAction
{
  public ValidatePDFDocumentModelAction(Medium medium, Core.ProjectSession session) :
    this(new MediaModel.MediaAccessor(session, medium), session)
  {
  }

  public ValidatePDFDocumentModelAction(MediaModel.MediaAccessor accessor, Core.ProjectSession session)
    : base(accessor, session, true)
  {
  }

  protected override sealed TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

  protected override CompactPdfDocument InternalExecute(BusinessActionExecuteParameters executeParameters)
  {
    LoadDocument();

    // AttachModel runs only when CheckAndFixCharacterIssues returns true. An unchanged model
    // causes no write.
    if (Document != default(CompactPdfDocument) && Document.CheckAndFixCharacterIssues())
      AttachModel(executeParameters.WorkUnit);

    return Document;
  }

  private void LoadDocument()
  {
    try
    {
      // A DocumentBuilderException from loading is swallowed, so Document keeps its previous
      // value.
      Document = new LoadPDFDocumentModelAction(
        MediaAccessor, Session).Execute(Core.WorkUnit.FromAmbientTransaction()) as CompactPdfDocumentWithLocations;
    }
    catch (CompactPdfDocumentBuilderException)
    {
    }
  }
}

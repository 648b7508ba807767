/*
 * Converts non-PDF documents to PDF while they are being added, when the requested file's
 * extension is one the converter has registered. Execute checks the extension first and only then
 * converts. Output goes into a temporary folder that is created once per pipeline instance and
 * stored on its parameters, so later items reuse it. A successful conversion replaces the work
 * item's document with the produced PDF. An unsupported or failed conversion marks the item
 * MediaInvalid, clears its contents path and attaches an error whose wording depends on the
 * exception type the converter reports.
 */
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using System;
using System.IO;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;
using Task = System.Threading.Tasks.Task;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.AddDocuments
{
  public class ConvertDocumentToPDFStep : PipelineProcessStep<AddDocumentsParameters, IdentifierGroupWorkItem>
  {
    #region Protected properties

    protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
    {
      if (ShouldProcess(pipelineInstance, groupItem))
        Process(pipelineInstance, groupItem);
    }
    #endregion

    #region Private properties

    protected bool ShouldProcess(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
    {
      // A missing path means there is nothing to convert, so the step is skipped instead of
      // calling Path.GetExtension on it.
      if (string.IsNullOrEmpty(groupItem.RequestedFilePath)) return false;
      // The extension is normalised to match the registry keys, e.g. "Report.DOCX" gives ".DOCX",
      // then "DOCX", then "docx".
      var extension = Path.GetExtension(groupItem.RequestedFilePath).Trim('.').ToLower();
      return RENVETIXDocumentToPDFConverter.RegisteredPDFConversionExtensions.ContainsKey(extension);
    }

    private void Process(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
    {
      var path = EnsureTempFolder(pipelineInstance);

      // The converter writes into the shared temporary folder and reports a result kind; only the
      // three kinds handled below change the item, and any other kind leaves it untouched.
      var result = RENVETIXDocumentToPDFConverter.ConvertDocumentToPDF(groupItem.FilePath, path);

      if (result.ResultType == RENVETIXDocumentToPDFResultType.PDF)
      {
        var pdfFileName = result.PDFFileName;
        groupItem.ReplaceDocument(pdfFileName);
      }
      else if (result.ResultType == RENVETIXDocumentToPDFResultType.UnsupportedType)
      {
        groupItem.Status = Status.MediaInvalid;
        // The contents path is cleared together with the invalid status, so after a rejected
        // conversion the item has no content file.
        groupItem.ContentsFilePath = null;
        groupItem.AddError(UiStrings.ConvertDocumentToPDFStep__This_file_type_is_not_supported〳Period〵_Please_try_converting.UiString());
      }
      else if (result.ResultType == RENVETIXDocumentToPDFResultType.ConversionFailed)
      {
        var exception = result.ConversionException;
        groupItem.Status = Status.MediaInvalid;
        groupItem.ContentsFilePath = null;

        // The hedged check runs first, so an exception that matches both lists gets the "may be
        // password protected" message. An exception that matches neither list, including a null
        // one, gets the generic conversion-failed text.
        if (MaybePasswordException(exception))
          groupItem.AddError(UiStrings.ConvertDocumentToPDFStep__The_document_may_be_password_protected〳Period〵_This_is_not.UiString());
        else if (IsPasswordException(exception))
          groupItem.AddError(UiStrings.Global__The_document_is_password_protected〳Period〵_This_is_not_currently.UiString());
        else
          groupItem.AddError(UiStrings.Global__Document_conversion_failed.UiString());
      }
    }

    private string EnsureTempFolder(PipelineInstance<AddDocumentsParameters> pipelineInstance)
    {
      // The folder is created only for the first item that needs it. Registering it with the
      // pipeline instance ties its disposal to the pipeline rather than to this step.
      if (pipelineInstance.Parameters.TemporaryDocumentsDirectory == null)
      {
        TemporaryPDFFolder tempFolder = new TemporaryPDFFolder();
        pipelineInstance.Parameters.TemporaryDocumentsDirectory = tempFolder;
        pipelineInstance.RegisterDisposable(tempFolder);
      }
      return pipelineInstance.Parameters.TemporaryDocumentsDirectory.TempFolder;
    }

    /// <summary>
    /// These are the exception types that count as a definite password failure: one each from
    /// Words, Slides and Imaging.
    /// </summary>
    private bool IsPasswordException(Exception exception)
    {
      if (exception == null) return false;
      if (exception is Aspose.Words.IncorrectPasswordException) 
        return true;
      if (exception is Aspose.Slides.InvalidPasswordException) 
        return true;
      if (exception is Aspose.Imaging.CoreExceptions.IncorrectPasswordException) 
        return true;
      return false;
    }

    /// <summary>
    /// These are general load or read exceptions from Cells, Diagram, Slides (ODP) and Imaging.
    /// They map to the hedged message rather than the definite password message.
    /// </summary>
    private bool MaybePasswordException(Exception exception)
    {
      if (exception == null) 
        return false;
      if (exception is Aspose.Cells.CellsException)
        return true;
      if (exception is Aspose.Diagram.DiagramException) 
        return true;
      if (exception is Aspose.Slides.OdpReadException) 
        return true;
      if (exception is Aspose.Imaging.CoreExceptions.ImageLoadException) 
        return true;
      return false;
    }
    #endregion
  }
}

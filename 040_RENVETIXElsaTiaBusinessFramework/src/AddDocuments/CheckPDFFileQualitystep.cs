/*
 * Confirms that a file proposed as PDF really is one before the add-documents pipeline accepts it.
 * The step runs only when the base quality check would run and PDF is among the proposed content
 * types. It scans the first 1024 bytes for a fixed byte signature and, if that is found, tries a
 * full load through the current PDF factory. The result is written onto the work item: PDF on
 * success, otherwise Unknown plus a user-facing error.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.MediaModel;
using System.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using System.Linq;
using RENVETIX.ElsaTia.Common.Pdf;
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.AddDocuments
{
  public class CheckPDFFileQualitystep : CheckFileQualityStep
  {
    protected override bool ShouldProcess(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
    {
      if (!base.ShouldProcess(pipelineInstance, groupItem))
      {
        return false;
      }

      // Items with no PDF among their proposed types are skipped here and left to other checks,
      // not flagged.
      return groupItem.ProposedMediaContentTypes.Any(type => type == MediaContentType.PDF);
    }

    protected override void Process(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
    {
      var checker = new FileSignatureChecker();
      if (FindPDFTag(groupItem.RequestedFilePath))
      {
        try
        {
          // The signature match alone is not enough; a file that has the signature but cannot be
          // loaded falls into the catch and is marked Unknown.
          PdfFactory.Current.LoadDocument(groupItem.RequestedFilePath);
          groupItem.MediaContentType = MediaContentType.PDF;
        }
        catch (Exception)
        {
          groupItem.MediaContentType = MediaContentType.Unknown;
          groupItem.AddError(UiStrings.CheckPDFFileQualitystep__This_PDF_file_cannot_be_used〳Colon〵_〳Newline〵〳Hyphen〵_the_file.UiString());
        }
      }
      else
      {
        groupItem.MediaContentType = MediaContentType.Unknown;
        groupItem.AddError(UiStrings.CheckPDFFileQualitystep__This_is_not_a_PDF_file〳Period〵.UiString());
      }
    }

    private bool FindPDFTag(string path)
    {
      // Only the first 1024 bytes are read, so the signature must appear within that prefix; a
      // null read counts as no match.
      var bytes = FileHelper.ReadBytesFromFile(path, 1024);
      if (bytes == null)
        return false;
      var hex = BytesToHex(bytes);
      return hex.IndexOf("255044462D".NlsNeutral()) > -1;
    }

    private string BytesToHex(byte[] bytes)
    {
      var sb = new StringBuilder(bytes.Length * 2);
      foreach (byte b in bytes)
        sb.AppendFormat("{0:x2}".NlsNeutral(), b);
      // Each byte becomes two lowercase hex digits and the whole string is then upper-cased so it
      // can match the uppercase signature, e.g. bytes 0x2d, 0x0a give "2D0A".
      return sb.ToString().ToUpper();
    }
  }
}

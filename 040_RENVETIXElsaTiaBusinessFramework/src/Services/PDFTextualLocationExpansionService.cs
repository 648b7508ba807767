/*
 * Widens a PDF text location to the enclosing line, sentence, paragraph, context or whole
 * document. The service offers itself only for PDF media that have content and come with a PDF
 * text location. Execution loads the compact document model and maps the expansion type to a text
 * enumeration type. It then snaps the location's start and end to the boundaries of the enumerated
 * ranges on the first and last page. Location indices are 1-based, so they are shifted to 0-based
 * for the scan and back again before the new location is built.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Text;
using RENVETIX.ElsaTia.Model.PDF;
using System;
using TextEnumerationType = RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.Services
{
  internal class PDFTextualLocationExpansionService : TextualLocationExpansionService
  {
    #region Constructors

    public PDFTextualLocationExpansionService(ProjectSession session)
      : base(session)
    {
    }

    #endregion

    #region Protected properties

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
      // Each failed check returns Uncapable; Normal merit needs an existing medium that has
      // content, is PDF and comes with a PDF text location.
      if (parameters.Medium == null)
        return ServiceMerit.Uncapable;

      if (!parameters.Medium.HasContent)
        return ServiceMerit.Uncapable;

      if (parameters.Medium.MediaType != Model.MediaModel.MediaContentType.PDF)
        return ServiceMerit.Uncapable;

      if (!(parameters.Location is IPDFTextLocation))
        return ServiceMerit.Uncapable;

      return ServiceMerit.Normal;
    }

    protected override Model.QuotationLocation.ILocation InternalExecute(Parameters parameters)
    {
      TextEnumerationType enumerationType;

      ExpansionType expansionType = parameters.ExpansionType;
      switch (expansionType)
      {
        // Expansion types with no mapping return the original location unchanged, before any
        // document is loaded.
        default:
          return parameters.Location;

        case ExpansionType.ToLine:
          enumerationType = TextEnumerationType.Line;
          break;

        case Model.Services.Text.ExpansionType.ToSentence:
          enumerationType = TextEnumerationType.Sentence;
          break;

        case Model.Services.Text.ExpansionType.ToParagraph:
          enumerationType = TextEnumerationType.Paragraph;
          break;

        case Model.Services.Text.ExpansionType.ToContext:
          enumerationType = TextEnumerationType.Context;
          break;

        case Model.Services.Text.ExpansionType.ToDocument:
          enumerationType = TextEnumerationType.Document;
          break;
      }
      var action = new LoadPDFDocumentModelAction(new Model.MediaModel.MediaAccessor(Session, parameters.Medium), Session);

      // The model is loaded within the ambient transaction's work unit. If there is no first text
      // page, the document has no text and null is returned.
      CompactPdfDocumentWithLocations document = action.Execute(Model.Core.WorkUnit.FromAmbientTransaction()) as CompactPdfDocumentWithLocations;
      var documentFirstPage = document.GetFirstTextPage();

      if (documentFirstPage == null)
        return null;

      if (enumerationType == TextEnumerationType.Document)
      {
        var lastPage = document.GetLastTextPage();
        // Whole-document expansion ignores the original location and spans from index 1 of the
        // first text page to the last character of the last text page.
        return document.CreateTextLocation(documentFirstPage.Number, 1, lastPage.Number, lastPage.TextLength, false);
      }

      var originalLocation = parameters.Location as IPDFTextLocation;
      var firstPage = document.GetFirstTextPage();

      if (firstPage == null)
        return null;

      // The indices are converted to 0-based so they can be compared with the ranges returned by
      // the enumeration service.
      int firstIndex = originalLocation.FirstIndex - 1;
      int lastIndex = originalLocation.LastIndex - 1;

      if (originalLocation.FirstPage == originalLocation.LastPage)
      {
        string text = document.GetPage(originalLocation.FirstPage).GetText(document.TextOptimizationNecessary);

        if (string.IsNullOrEmpty(text))
          return null;

        // The start snaps to the start of the range that holds it and the end to the end of its
        // range, and the loop stops once the end has been covered. Example: ranges 0-9, 10-24 and
        // 25-40 with indices 12..27 give 11..26 in 0-based form; the start becomes 10 in the
        // second range, the end becomes 40 in the third, and the result is 11..41 after shifting
        // back.
        foreach (var range in PDFTextEnumerationService.GetTextRangeInPage(text, enumerationType, true))
        {
          if (firstIndex.IsBetween(range.Start, range.End))
            firstIndex = range.Start;

          if (lastIndex.IsBetween(range.Start, range.End))
            lastIndex = range.End;

          if (lastIndex <= range.End)
            break;
        }
      }
      else
      {
        // Across pages, the start is snapped using only the first page's text and the end using
        // only the last page's text; the pages in between are not scanned.
        var text = document.GetPage(originalLocation.FirstPage).GetText(true);
        if (text == null)
          return null;

        foreach (var range in PDFTextEnumerationService.GetTextRangeInPage(text, enumerationType, true))
        {
          if (firstIndex.IsBetween(range.Start, range.End))
            firstIndex = range.Start;

          // The loop stops at the first range that reaches the start, whether or not the start was
          // snapped to it.
          if (firstIndex <= range.End)
            break;
        }

        text = document.GetPage(originalLocation.LastPage).GetText(true);
        if (text == null)
          return null;

        foreach (var range in PDFTextEnumerationService.GetTextRangeInPage(text, enumerationType, true))
        {
          if (lastIndex.IsBetween(range.Start, range.End))
            lastIndex = range.End;

          if (lastIndex <= range.End)
            break;
        }
      }

      var firstPageTextLength = document.GetPage(originalLocation.FirstPage).TextLength;
      var lastPageTextLength = document.GetPage(originalLocation.LastPage).TextLength;
      // The values are shifted back to 1-based and clamped to each page's text length, so the 41
      // in the example above becomes 40 on a page with 40 characters.
      var newFirstIndex = (firstIndex + 1).AtLeast(1).AtMost(firstPageTextLength);
      var newLastIndex = (lastIndex + 1).AtLeast(1).AtMost(lastPageTextLength);

      return document.CreateTextLocation(originalLocation.FirstPage, newFirstIndex, originalLocation.LastPage, newLastIndex, true);
    }

    #endregion
  }
}

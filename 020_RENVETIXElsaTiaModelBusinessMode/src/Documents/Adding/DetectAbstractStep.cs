/*
 * For an endnote work item that was not imported from an abstract, and whose document's medium is
 * an endnote document or plain text, looks for the record's abstract, or failing that its title,
 * inside the document's enumerated text, ignoring case. When a match is found, CreateCodings turns
 * the matched span into a quotation location and codes it with the record's keywords. The coding
 * action runs in the pipeline's session and work unit. Any missing piece (wrong item type, no
 * document, no medium, no text or no match) ends the step silently without an error.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Services.Text;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;

using System;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
	/// <summary>
	/// Detects the abstract of the document and generates a Coding with all keywords.
	/// </summary>
	public class DetectAbstractStep : PipelineProcessStep<AddDocumentsParameters, SingleDocumentWorkItem>
	{
		/// <summary>
		/// Executes the step for the given work item.
		/// </summary>
		/// <remarks>
		/// This method is called repeatedly for the items returned by the <see cref="GetWorkItems"/>
		/// method.
		/// </remarks>
		/// <param name="pipelineInstance">The instance the step is being executed for.</param>
		/// <param name="item">The item to process.</param>
		protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item)
		{
			EndnoteDocumentWorkItem endNoteWorkItem = item as EndnoteDocumentWorkItem;
			if (endNoteWorkItem == null)
			{
				return;
			}

			// Items flagged as imported from the abstract return here and get no keyword codings
			// from this step.
			if (endNoteWorkItem.ImportedFromAbstract)
			{
				return;
			}

			Document document = item.Document;
			if (document == null)
			{
				return;
			}

			Medium medium = ((Source)document).Medium;
			if (medium == null)
			{
				return;
			}

			// Only these two media types are searched; any other type returns without creating
			// codings.
			if (medium.MediaType != MediaModel.MediaContentType.EndnoteDocument && medium.MediaType != MediaModel.MediaContentType.Txt)
			{
				return;
			}

			string abstractText = string.Empty;
			string titleText = string.Empty;

			if (endNoteWorkItem.Record.Abstract != null)
			{
				abstractText = endNoteWorkItem.Record.Abstract.PlainTextContent;
			}

			if (endNoteWorkItem.Record.Titles != null && endNoteWorkItem.Record.Titles.Title != null && !string.IsNullOrEmpty(endNoteWorkItem.Record.Titles.Title.PlainTextContent))
			{
				titleText = endNoteWorkItem.Record.Titles.Title.PlainTextContent;
			}

			if (string.IsNullOrEmpty(abstractText) && string.IsNullOrEmpty(titleText))
			{
				return;
			}

			var enumParameters = new TextEnumerationService.Parameters()
			{
				Medium = ((Source)document).Medium,
				EnumerationType = TextEnumerationType.Document
			};

			var enumResult = TextEnumerationService.Execute(pipelineInstance.Parameters.Session, enumParameters);

			if (!enumResult.WasExecuted)
			{
				return;
			}

			// Only the first segment from the document-level enumeration is searched, so text held
			// in later segments is never matched.
			var theText = enumResult.Result.FirstOrDefault();

			if (theText == null)
			{
				return;
			}

			string documentString = theText.Text;

			if (string.IsNullOrEmpty(documentString))
			{
				return;
			}

			int abstractIndex = -1;
			int titleIndex = -1;

			if (!string.IsNullOrEmpty(abstractText))
			{
				// Example: if the abstract starts at character 120 of the document text,
				// abstractIndex becomes 120; IndexOf returns -1 when there is no match.
				abstractIndex = documentString.IndexOf(abstractText, StringComparison.InvariantCultureIgnoreCase);
			}

			if (!string.IsNullOrEmpty(titleText))
			{
				titleIndex = documentString.IndexOf(titleText, StringComparison.InvariantCultureIgnoreCase);
			}

			if (abstractIndex == -1 && titleIndex == -1)
			{
				return;
			}

			// The abstract takes precedence: when both texts match, only the abstract span is
			// coded and the title index is ignored.
			if(abstractIndex != -1)
			{
				CreateCodings(abstractIndex, abstractText, theText, document, endNoteWorkItem.Record, pipelineInstance.Parameters.Session, pipelineInstance.Parameters.WorkUnit);
				return;
			}

			if (titleIndex != -1)
			{
				CreateCodings(titleIndex, titleText, theText, document, endNoteWorkItem.Record, pipelineInstance.Parameters.Session, pipelineInstance.Parameters.WorkUnit);
				return;
			}
		}

		private void CreateCodings(int start, string quotationText, Model.Services.Text.TextSegment segment, Document document, Endnote.EndnoteRecordDescription record, ProjectSession session, WorkUnit unit)
		{

			// Without keywords nothing is coded, even though a matching span was found.
			if (record.KeyWords == null || record.KeyWords.Count == 0)
			{
				return;
			}

			// Example: start 120 with a 12-character quotation gives a range beginning at 120 with
			// length 12, which the segment maps to a document location.
			var r = RangeExtensions.RangeWithLength(start, quotationText.Length);

			ILocation codingQuotationLocation = segment.GetLocationFromRange(r);

			ITextualContentIterator codingQuotationIterator = Model.Services.Documents.TextualContentIteratorService
				.Execute(session, new Model.Services.Documents.TextualContentIteratorService.Parameters()
				{
					Medium = ((Source)document).Medium,
					LimitingLocation = codingQuotationLocation // limit enumeration to location, otherwise full text is enumerated first
				}).Result;

			// The coding is created on the document's active layer, using the location and the
			// iterator that is limited to that location.
			var codingParams = new CreateCodingParameters(((Source)document).ActiveLayer(), codingQuotationLocation, codingQuotationIterator);
			var createCodingAction = CreateCodingAction.CodingAction(session, codingParams, record.KeyWords, false);
			createCodingAction.Execute(unit);
		}
	}
}

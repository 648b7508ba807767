using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Text;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;

using System;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
	/// <summary>
	/// Deals with extraction of endnote comments from the generated endnote description.
	/// </summary>
	public class CreateEndnoteCommentsStep : PipelineProcessStep<AddDocumentsParameters, SingleDocumentWorkItem>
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

			Document document = endNoteWorkItem.Document;
			if (document == null)
			{
				return;
			}

			Endnote.EndnoteRecordDescription record = endNoteWorkItem.Record;

			// Only sections with content are written; if all are empty the trimmed result is empty
			// and no comment is added.
			var comment = string.Empty;

			using (var writer = new StringWriter())
			{
				if (record.AuthorAddress != null && ! string.IsNullOrEmpty(record.AuthorAddress.PlainAddress))
				{
					writer.WriteLine(UiStrings.CreateEndnoteCommentsStep__Author_Address〳Colon〵);
					writer.WriteLine(record.AuthorAddress.PlainAddress.Trim());
					writer.WriteLine("".NlsNeutral());
				}

				var researchNotes = string.Empty;

				if (record.ResearchNotes != null && ! string.IsNullOrEmpty(record.ResearchNotes.PlainTextContent))
				{
					researchNotes = record.ResearchNotes.PlainTextContent.Trim();
				}

				string notes = String.Empty;

				if(record.Notes != null && ! string.IsNullOrEmpty(record.Notes.PlainTextContent))
				{
					notes = record.Notes.PlainTextContent.Trim();
				}

				// no space issues
				if (notes.CompareTo(researchNotes) == 0)
				{
					researchNotes = string.Empty;
				}

				if (! string.IsNullOrEmpty(researchNotes))
				{
					writer.WriteLine(UiStrings.CreateEndnoteCommentsStep__Research_Notes〳Colon〵);
					writer.WriteLine(researchNotes);
					writer.WriteLine("".NlsNeutral());
				}

				if (! string.IsNullOrEmpty(notes))
				{
					writer.WriteLine(UiStrings.CreateEndnoteCommentsStep__Notes〳Colon〵);
					writer.WriteLine(notes);
					writer.WriteLine("".NlsNeutral());
				}

				var urlComment = CreateUrlComment(endNoteWorkItem.Record);
				if (! string.IsNullOrEmpty(urlComment))
				{
					writer.WriteLine(urlComment.Trim());
				}

				// Trimming removes the blank separator line left after the last section.
				comment = writer.ToString().Trim();
			}

			if (! string.IsNullOrEmpty(comment))
			{
				var wu = pipelineInstance.Parameters.WorkUnit;
				var action = new AddCommentAction(pipelineInstance.Parameters.Session, document, comment.AsPlainTextContents());
				action.Execute(wu);
			}
		}

		/// <summary>
		/// Creates a comment object from the given comment text and associat ew it with the given document.
		/// </summary>
		/// <param name="label">The label of the comment.</param>
		/// <param name="commentText">The comment text.</param>
		/// <param name="session">The <see cref="ProjectSession"/> used for creation of the comment.</param>
		/// <param name="document">The <see cref="Document"/> to coment.</param>
		/// <param name="wu">The <see cref="WorkUnit"/> to use for creation.</param>
		public void CreateComment(string label, string commentText, ProjectSession session, Document document, WorkUnit wu)
		{
			var textCont = string.Empty;

			using (var writer = new StringWriter())
			{
				if (! string.IsNullOrEmpty(label))
				{
					writer.WriteLine(label);
				}

				// No line break is added after the text, and a null commentText throws here.
				writer.Write(commentText.Trim());
				textCont = writer.ToString();
			}

			var action = new AddCommentAction(session, document, textCont.AsPlainTextContents());
			action.Execute(wu);
		}

		/// <summary>
		/// Creates the URL comment from the endnote container and returns it as string.
		/// </summary>
		public string CreateUrlComment(Endnote.EndnoteRecordDescription record)
		{
			if (record.Urls == null)
			{
				return string.Empty;
			}

			var hadUrls = false;

			string urlCommentText = string.Empty;
			Endnote.UrlsDescriptions urls = record.Urls;

			using (var writer = new StringWriter())
			{
				// Assumes the four URL lists are non-null whenever Urls is set; only Urls itself
				// is checked.
				if (urls.WebURLs.Count > 0)
				{
					writer.WriteLine(UiStrings.CreateEndnoteCommentsStep__Web_URLs〳Colon〵);
					foreach (Endnote.UrlDescription url in urls.WebURLs)
					{
						writer.WriteLine("\t".NlsNeutral() +  url.URL);
					}

					hadUrls = true;
				}

				if (urls.RelatedURLs.Count > 0)
				{
					writer.WriteLine(UiStrings.CreateEndnoteCommentsStep__Related_URLs〳Colon〵);
					foreach (Endnote.UrlDescription url in urls.RelatedURLs)
					{
						writer.WriteLine("\t".NlsNeutral() +  url.URL);
					}

					hadUrls = true;
				}

				if (urls.TextURLs.Count > 0)
				{
					writer.WriteLine(UiStrings.CreateEndnoteCommentsStep__Text_URLs〳Colon〵);
					foreach (Endnote.UrlDescription url in urls.TextURLs)
					{
						writer.WriteLine("\t".NlsNeutral() +  url.URL);
					}

					hadUrls = true;
				}

				if (urls.ImageURLs.Count > 0)
				{
					writer.WriteLine(UiStrings.CreateEndnoteCommentsStep__Image_URLs〳Colon〵);
					foreach (Endnote.UrlDescription url in urls.ImageURLs)
					{
						writer.WriteLine("\t".NlsNeutral() +  url.URL);
					}
					hadUrls = true;
				}

				// Returns empty unless at least one list had entries, so callers can test with
				// IsNullOrEmpty.
				if (hadUrls)
				{
					urlCommentText = writer.ToString();
				}
			}

			return urlCommentText;
		}
	}
}

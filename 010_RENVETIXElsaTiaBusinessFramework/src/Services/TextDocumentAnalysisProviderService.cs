/*
 * Provides document analysis only for documents whose medium is text. The merit check turns down
 * every other document. Execution loads the session's text document and wraps it in a provider
 * that counts in natural units: its unit count is the document's natural length. Text locations
 * are turned into natural ranges, and other kinds of location give null.
 */
using System;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Services;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using static RENVETIX.ElsaTia.Common.Contract;
using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services
{
	internal class TextDocumentAnalysisProviderService : DocumentAnalysisProviderService
	{
		protected override ServiceMerit InternalQueryMerit(DocumentAnalysisProviderService.Parameters parameters)
		{
			// A document without a medium cannot be analysed, so it is rejected before the media
			// type is read.
			Medium medium = parameters.Document.Medium;
			if (medium == null)
				return ServiceMerit.Uncapable;

			if (medium.MediaType != MediaContentType.Text)
				return ServiceMerit.Uncapable;

			return ServiceMerit.Normal;
		}

		protected override IDocumentAnalysisProvider InternalExecute(DocumentAnalysisProviderService.Parameters parameters)
		{
			// Gives null instead of a provider when the session has no text document for this
			// document.
			return TextDocumentAnalysisProvider.FromDocument(parameters.Document, parameters.Session);
		}

		internal class TextDocumentAnalysisProvider : IDocumentAnalysisProvider
		{
			private readonly Document Document;

			public static TextDocumentAnalysisProvider FromDocument(Model.CoreModel.Document document, ProjectSession session)
			{
				RequiresNotNull(document, "document");
				RequiresNotNull(session, "session");

				// A null result from the session makes the factory return null rather than throw.
				// A null document or session fails the contract checks first.
				var text = session.GetTextDocument(document);
				if (text == null)
					return null;

				return new TextDocumentAnalysisProvider(text);
			}

			private TextDocumentAnalysisProvider(Document document)
			{
				Document = document;
			}

			public int GetUnitCount()
			{
				return Document.NaturalLength;
			}

			public Common.Range? GetUnitRange(Model.QuotationLocation.ILocation location)
			{
				// Only text locations can be mapped, and any other location kind yields null.
				var textLocation = location as ITextLocation;
				if (textLocation is null)
					return null;

				return Document.NaturalRangeForTextLocation(textLocation);
			}
		}
	}
}

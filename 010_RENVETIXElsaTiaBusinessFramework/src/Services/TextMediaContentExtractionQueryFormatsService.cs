/*
 * Reports that text media with content can be extracted in a single plain format that keeps the
 * requested limiting location. A missing medium, a medium without content, or any non-text medium
 * is reported as uncapable.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using static RENVETIX.ElsaTia.Common.Contract;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services
{
	public class TextMediaContentExtractionQueryFormatsService : MediaContentExtractionQueryFormatsService
	{
		public TextMediaContentExtractionQueryFormatsService(ProjectSession sesison)
			: base(sesison) { }

		protected override ServiceMerit InternalQueryMerit(MediaContentExtractionQueryFormatsService.Parameters parameters)
		{
			if (parameters.Medium == null)
				return ServiceMerit.Uncapable;

			// An empty medium is refused even when its type is text.
			if (!parameters.Medium.HasContent)
				return ServiceMerit.Uncapable;

			if (parameters.Medium.MediaType == MediaContentType.Text)
				return ServiceMerit.Normal;

			return ServiceMerit.Uncapable;
		}

		protected override IReadOnlyCollection<MediaContentExtractionFormat> InternalExecute(MediaContentExtractionQueryFormatsService.Parameters parameters)
		{
			// A one-element array, so plain text is the only format offered.
			return new MediaContentExtractionFormat[]
			{
				new MediaContentExtractionFormat(parameters.Medium, parameters.LimitingLocation, MediaContentExtractionFormatType.Plain)
			};
		}
	}
}

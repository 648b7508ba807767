using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;

namespace RENVETIX.ElsaTia.Model.Services.Documents
{
	/// <summary>
	/// Base for services that read the text of a medium, optionally limited to a location; each
	/// media type registers its own provider and the one with the highest merit answers.
	/// </summary>
	public abstract class TextualContentIteratorService : ServiceBase<TextualContentIteratorService.Parameters, ITextualContentIterator>
	{
		public struct Parameters
		{
			/// <summary>
			/// The medium whose text is read.
			/// </summary>
			public Medium Medium;

			/// <summary>
			/// Restricts the text to this location; null reads the whole text.
			/// </summary>
			public ILocation LimitingLocation;

			/// <summary>
			/// Asks the provider for normalised text (where it supports it).
			/// </summary>
			public bool NormalizeText;

			public Parameters(Medium medium, ILocation limitingLocation)
			{
				Medium = medium;
				LimitingLocation = limitingLocation;
				NormalizeText = false;
			}
		}

		public ProjectSession Session { get; }

		protected TextualContentIteratorService(ProjectSession sesison)
		{
			Contract.RequiresNotNull(sesison, nameof(sesison));
			Session = sesison;
		}

		protected override void CheckParameters(Parameters parameters)
		{
			Contract.RequiresNotNull(parameters.Medium, nameof(parameters.Medium));
		}

		/// <summary>
		/// Runs the provider with the highest merit; the result is empty when none is capable.
		/// </summary>
		public static ServiceResult<TextualContentIteratorService, ITextualContentIterator> Execute(ProjectSession session, Parameters parameters)
		{
			Contract.RequiresNotNull(session, nameof(session));
			return session.ExecuteService<TextualContentIteratorService, Parameters, ITextualContentIterator>(parameters);
		}

		/// <summary>
		/// Reads the whole (limited) text on a worker thread; null when no provider answers.
		/// </summary>
		public static Task<string> GetTextContentAsync(ProjectSession session, Parameters parameters)
		{
			Contract.RequiresNotNull(session, nameof(session));
			return Task.Run(() => Execute(session, parameters).Result?.UpToEnd());
		}
	}
}

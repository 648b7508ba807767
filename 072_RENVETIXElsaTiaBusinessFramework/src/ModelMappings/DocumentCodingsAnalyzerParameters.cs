namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings
{
	using System;

	using RENVETIX.ElsaTia.BusinessFramework.Analysis.CodeAnalysis;
	using RENVETIX.ElsaTia.BusinessFramework.Analysis.Services;
	using RENVETIX.ElsaTia.Common;
	using RENVETIX.ElsaTia.Model.Core;
	using RENVETIX.ElsaTia.Model.CoreModel;

	/// <summary>
	/// A collection of analysis paramters for <see cref="DocumentAnalyzer"/>.
	/// </summary>
	public class DocumentCodingsAnalyzerParameters : CodingsAnalyzerParameters
	{
		/// <summary>
		/// The project session.
		/// </summary>
		public ProjectSession Session { get; }

		/// <summary>
		/// The model document to analyze.
		/// </summary>
		public Document Document { get; }

		/// <summary>
		/// optional custom analysis provider
		/// </summary>
		public IDocumentAnalysisProvider? AnalysisProvider { get; set; }


		/// <summary>
		/// Optional user predicate to include or exclude users in the result.
		/// </summary>
		public Predicate<User>? IncludeUser { get; set; }


		/// <summary>
		/// If true, codes are aggregated using their groups and added to the result.
		/// </summary>
		public bool AggregateTagGroups { get; set; }

		/// <summary>
		/// Analyis parameter initializer
		/// </summary>
		public DocumentCodingsAnalyzerParameters(Document document, ProjectSession session)
		{
			// Both are required; only the provider is optional.
			Contract.RequiresNotNull(document);
			Contract.RequiresNotNull(session);

			// Kept for resolving the default provider when none is set.
			this.Session = session;
			this.Document = document;
		}


		/// <summary>
		/// Returns the resolved analysis provider based on the paramters configuration.
		/// </summary>
		/// <returns>analysis provider instance</returns>
		internal IDocumentAnalysisProvider? GetAnalysisProvider() => this.AnalysisProvider ?? DocumentAnalysisProviderService.GetDocumentAnalysisProvider(this.Session, this.Document);
	}
}

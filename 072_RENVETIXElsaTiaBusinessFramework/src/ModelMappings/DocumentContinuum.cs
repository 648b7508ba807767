/*
 * A continuum tied to the document it was computed from. When the base class builds an aggregated
 * continuum from new observers and codes, the override keeps the document and unit count.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings
{
	using System.Collections.Generic;

	using RENVETIX.ElsaTia.Common;
	using RENVETIX.ElsaTia.Model.CoreModel;

	/// <summary>
	/// Document based continuum instance
	/// </summary>
	public sealed class DocumentContinuum : Continuum
	{
		/// <summary>
		/// The document for this result.
		/// </summary>
		public Document Document { get; }

		internal DocumentContinuum(
			Document document,
			IReadOnlyCollection<Observer> observers,
			IReadOnlyCollection<Code> codes,
			int unitCount)
			: base(observers, codes, unitCount)
		{
			Contract.RequiresNotNull(document);
			this.Document = document;
		}

		protected override Continuum AggregateCodesOverride(
			IReadOnlyCollection<Observer> observers,
			IReadOnlyCollection<Code> codes)
			=> new DocumentContinuum(this.Document, observers, codes, this.UnitCount);
	}
}

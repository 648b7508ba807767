using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
	/// <summary>
	/// The kind of a term component view model, independent of its result type; the views' template
	/// selectors pick a template by it.
	/// </summary>
	public interface ITermComponentType
	{
		/// <summary>
		/// The type of the wrapped term.
		/// </summary>
		QueryTermType TermType { get; }

		/// <summary>
		/// The type of the wrapped term's operator.
		/// </summary>
		QueryTermType OperatorType { get; }
	}
}

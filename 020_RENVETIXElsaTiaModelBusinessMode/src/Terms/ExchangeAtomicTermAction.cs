/*
 * Swaps an atomic term's operator for a fresh TAtomicOperator and writes the whole term tree back
 * to the entity, always reporting success.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
	public class ExchangeAtomicTermAction<T, TAtomicOperator> : ModifyTermAction<T>
		where T : Core.ProjectLibraryObject
		where TAtomicOperator : Query.AtomicOperator<T>, new()
	{
		public ExchangeAtomicTermAction(Core.ProjectSession session, CoreModel.Entity entity, Query.AtomicTerm<T> term)
			: base(session, entity, term)
		{ }

		#region Public methods

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			Term.Operator = new TAtomicOperator();

			// Passes the root, not the term, so the entity receives the complete expression.
			UpdateEntity(Term.GetRoot());

			return true;
		}
		#endregion

	}
}

/*
 * Represents a transaction opened inside another one. Resource lookups fall back to the outer
 * transaction. Commit and abort hand each local enlistment back to the outer transaction rather
 * than finishing it. Unscoping returns the manager's scope to the outer transaction.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
	public class NestedTransaction : Transaction
	{
		private readonly Transaction _OuterTransaction;

		public override Transaction OuterTransaction
		{
			get { return _OuterTransaction; }
		}

		internal NestedTransaction(TransactionManager manager, Transaction outerTransaction, ReadIsolationLevel readIsolationLevel, ConflictDetectionLevel conflictDetectionLevel, string name)
			: base(manager, readIsolationLevel, conflictDetectionLevel, name)
		{
			Contract.RequiresNotNull(outerTransaction, "outerTransaction");

			_OuterTransaction = outerTransaction;
		}

		/// <summary>
		/// Checks this transaction's own enlistments first and asks the outer one only when nothing
		/// is enlisted here, so a lookup walks up the nesting chain to the root.
		/// </summary>
		public override ITransactionResource GetEnlistedResourceOrNull(object client, object resourceKey)
		{
			var result = GetLocalEnlistedResourceOrNull(client, resourceKey);

			if (result != null)
				return result;

			return OuterTransaction.GetEnlistedResourceOrNull(client, resourceKey);
		}

		protected override void InternalCommit()
		{
			// Enlisted resources go up a level with CommitToOuter instead of being finished, as
			// RootTransaction does with CommitFinal.
			ForEachEnlistment(pair => pair.Value.CommitToOuter(this, pair.Key));
		}

		protected override void InternalAbort()
		{
			ForEachEnlistment(pair => pair.Value.AbortToOuter(this, pair.Key));
		}

		protected override void Unscope()
		{
			Manager.Unscope(this, OuterTransaction);
			// After the manager call, this clears the outer transaction's link so it no longer
			// points at this finished transaction.
			OuterTransaction.InnerTransaction = null;
		}
	}
}

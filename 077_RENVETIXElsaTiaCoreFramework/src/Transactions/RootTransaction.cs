/*
 * Represents the outermost transaction, which has no outer transaction. Its commit and abort
 * finish each enlisted resource for good, and it can also keep an undo context. When another root
 * transaction is about to commit and this one reads at ReadSerialized, this transaction first
 * takes read-isolation copies of that transaction's enlisted resources.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
	public class RootTransaction : Transaction
	{
		public bool RegisterUndoCommands { get; }

		public UndoContext UndoContext { get; private set; }

		public override Transaction OuterTransaction
		{
			get { return null; }
		}

		internal RootTransaction(TransactionManager manager, ReadIsolationLevel readIsolationLevel, ConflictDetectionLevel conflictDetectionLevel, string name, bool registerUndoCommands)
			: base(manager, readIsolationLevel, conflictDetectionLevel, name)
		{
			RegisterUndoCommands = registerUndoCommands;

			// UndoContext stays null unless undo commands are registered, and InternalAbort checks
			// for that null.
			if (registerUndoCommands)
				UndoContext = new UndoContext();
		}

		public override ITransactionResource GetEnlistedResourceOrNull(object client, object resourceKey)
		{
			return GetLocalEnlistedResourceOrNull(client, resourceKey);
		}

		protected override void InternalCommit()
		{
			ForEachEnlistment(pair => pair.Value.CommitFinal(this, pair.Key));
		}

		protected override void InternalAbort()
		{
			// Enlistments are aborted before the undo context. The context is then set to null, so
			// a repeated abort call skips it.
			ForEachEnlistment(pair => pair.Value.AbortFinal(this, pair.Key));
			if (UndoContext != null)
				UndoContext.Abort(this);
			UndoContext = null;
		}

		protected override void Unscope()
		{
			Manager.Unscope(this, null);
		}

		internal override void OnConcurrentTransactionCommitting(Transaction transaction)
		{
			base.OnConcurrentTransactionCommitting(transaction);

			// Only other root transactions are copied from. For nested ones, or when the read
			// isolation level is not ReadSerialized, the method stops after the base handling.
			var sourceTransaction = transaction as RootTransaction;
			if (sourceTransaction == null)
				return;
			if (ReadIsolationLevel != ReadIsolationLevel.ReadSerialized)
				return;

			// Under ReadSerialized, each resource enlisted in the other transaction gets a copy taken
			// before the other transaction commits, keeping this transaction's reads stable.
			sourceTransaction.ForEachEnlistment(pair => GetOrCreateEnlistedResource(pair.Key.Client, pair.Key.ResourceKey, (client, key) => pair.Value.CreateReadIsolationCopy(sourceTransaction, this, pair.Key)));
		}
	}
}

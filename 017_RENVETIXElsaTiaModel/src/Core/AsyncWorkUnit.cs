using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.Model.Core
{
	/// <summary>
	/// A work unit that runs with a work client (usually on a background worker), through which
	/// the work reports status and progress and learns about cancellation.
	/// </summary>
	public class AsyncWorkUnit : WorkUnit
	{
		/// <summary>
		/// The client of the running work: status text, progress and cancellation.
		/// </summary>
		public IWorkClient AsyncClient { get; }

		internal AsyncWorkUnit(ITransaction transaction, bool commitOnCompletion, IWorkClient asyncClient, SanityCheck sanityCheck, ApplicationSession applicationSession, bool throwExceptionIfSanityCheckFails, string diagnosticStackTrace)
			: base(transaction, commitOnCompletion, sanityCheck, applicationSession, throwExceptionIfSanityCheckFails, diagnosticStackTrace)
		{
			AsyncClient = asyncClient;
		}
	}
}

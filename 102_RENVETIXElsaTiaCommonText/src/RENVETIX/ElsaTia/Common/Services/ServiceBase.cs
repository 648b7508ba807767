/*
 * Both bases follow one Execute pattern: validate with CheckParameters, then run InternalExecute
 * inside a UsageTracker scope named after the runtime type, so a failed check is never tracked.
 */
using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.Common.Services
{
	public abstract class ServiceBase<TParameters, TResult> : ServiceBaseBase<TParameters>, IService<TParameters, TResult>
	{
		public TResult Execute(TParameters parameters)
		{
			CheckParameters(parameters);
			// The using block disposes the scope even when InternalExecute throws.
			using (UsageTracker.Create(GetType().Name))
				return InternalExecute(parameters);
		}

		protected abstract TResult InternalExecute(TParameters parameters);
	}

	public abstract class ServiceBase<TParameters> : ServiceBaseBase<TParameters>, IService<TParameters>
	{
		public void Execute(TParameters parameters)
		{
			CheckParameters(parameters);
			using (UsageTracker.Create(GetType().Name))
				InternalExecute(parameters);
		}

		protected abstract void InternalExecute(TParameters parameters);
	}
}

/*
 * Base for a service with no result: Execute checks the parameters, then runs InternalExecute
 * inside a UsageTracker scope named after the runtime type.
 */
using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.Common.Services
{
	public abstract class MultipleProviderServiceBase<TParameters> : ServiceBaseBase<TParameters>, IMultipleProviderService<TParameters>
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

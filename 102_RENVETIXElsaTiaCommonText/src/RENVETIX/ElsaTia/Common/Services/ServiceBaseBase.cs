/*
 * QueryMerit runs the derived CheckParameters before InternalQueryMerit, so the validation that
 * guards Execute also guards merit queries.
 */
namespace RENVETIX.ElsaTia.Common.Services
{
	public abstract class ServiceBaseBase<TParameters> : IServiceBase<TParameters>
	{
		public ServiceMerit QueryMerit(TParameters parameters)
		{
			CheckParameters(parameters);
			return InternalQueryMerit(parameters);
		}

		protected abstract void CheckParameters(TParameters parameters);

		protected abstract ServiceMerit InternalQueryMerit(TParameters parameters);
	}
}

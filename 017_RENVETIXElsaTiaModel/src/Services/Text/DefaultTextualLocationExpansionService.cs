using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;


namespace RENVETIX.ElsaTia.Model.Services.Text
{
	public class DefaultTextualLocationExpansionService : TextualLocationExpansionService
	{
		public DefaultTextualLocationExpansionService(ProjectSession session)
			:	base(session)
		{
		}

		/// <summary>
		/// Returns the location unchanged, so the caller gets the same location it passed in.
		/// </summary>
		protected override ILocation	InternalExecute(Parameters parameters)
		{
			// Don't expand locations by default, because this would mean storing the
			// expanded location -- thus degrading performance.

			return parameters.Location;
		}

		/// <summary>
		/// Fallback merit lets any other registered implementation take precedence over this one.
		/// </summary>
		protected override ServiceMerit					InternalQueryMerit(Parameters parameters)
		{
			return ServiceMerit.Fallback;
		}
	}
}

/*
 * Abstract service contract for expanding a location within a medium by an expansion type;
 * concrete subclasses do the work and hold the project session passed at construction. Execute
 * rejects a null session and dispatches through session.ExecuteService. CheckParameters rejects a
 * missing medium or location before the service runs.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.Services.Text
{
	public abstract class TextualLocationExpansionService : ServiceBase<TextualLocationExpansionService.Parameters,
		ILocation>
	{
		public struct Parameters
		{
			public ILocation        Location;
			public Medium           Medium;
			public ExpansionType    ExpansionType;
		}
		
		/// <summary>
		/// Set once by the constructor, which rejects null.
		/// </summary>
		public Core.ProjectSession Session { get; }
		
		protected TextualLocationExpansionService (ProjectSession sesison)
		{
			Contract.RequiresNotNull (sesison, nameof (sesison));
			Session = sesison;
		}
		
		//--- CheckParameters ---
		protected override void CheckParameters (Parameters parameters)
		{
			Contract.RequiresNotNull (parameters, nameof (parameters));
			 Contract.RequiresNotNull (parameters.Medium, nameof (parameters.Medium));
			Contract.RequiresNotNull (parameters.Location, nameof (parameters.Location));
		}

		//--- Execute ---
		public static ServiceResult<TextualLocationExpansionService, ILocation> Execute (
			ProjectSession session, Parameters parameters)
		{
			Contract.RequiresNotNull (session, nameof (session));
			return session.ExecuteService<TextualLocationExpansionService, Parameters,
				ILocation> (parameters);
		}
	}
}

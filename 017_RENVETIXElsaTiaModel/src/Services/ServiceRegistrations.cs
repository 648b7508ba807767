/*
 * Registers the default service implementations on a project session, each keyed by the abstract
 * service type it fulfils; the application-session overload checks its argument and registers
 * nothing.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Services.Text;


namespace RENVETIX.ElsaTia.Model.Services
{
	internal static class ServiceRegistrations
	{
		internal static void		RegisterServices(ProjectSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));

			// This implementation reports Fallback merit and returns the location it is given,
			// unexpanded.
			session.RegisterService(typeof(TextualLocationExpansionService), new DefaultTextualLocationExpansionService(session));
			session.RegisterService(typeof(TextDocumentLocationExpansionService), new TextDocumentLocationExpansionService());
			session.RegisterService(typeof(TextualContentIteratorService), new DefaultTextualContentIteratorService(session));
		}

		internal static void		RegisterServices(ApplicationSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));
		}
	}
}

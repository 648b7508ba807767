/*
 * Obsolete placeholder whose constructor takes a session and service host but keeps neither.
 */
using RENVETIX.ElsaTia.UI;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors
{
	[Obsolete]
	public class UserInterfaceAbstractionLayer
	{
		public UserInterfaceAbstractionLayer(ProjectUiSession session, IUiServiceHost serviceProvider)
		{ }
	}
}

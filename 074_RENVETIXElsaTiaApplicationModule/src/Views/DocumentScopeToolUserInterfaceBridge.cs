/*
 * Obsolete subclass of the abstraction layer that only forwards its session and service host to a
 * base constructor that keeps neither.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views
{
	[Obsolete]
    public class DocumentScopeToolUserInterfaceBridge : UserInterfaceAbstractionLayer
	{
		public DocumentScopeToolUserInterfaceBridge(ProjectUiSession session, IUiServiceHost serviceProvider)
			: base(session, serviceProvider)
		{ }
	}
}

using RENVETIX.ElsaTia.UI.Services.DragDrop;
using RENVETIX.ElsaTia.UI;
using System.Windows;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;
using RENVETIX.ElsaTia.Common.Services;
#nullable enable

namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop
{
	/// <summary>
	/// Default handler for drops onto network views, delegating to the shared helper.
	/// </summary>
	public class DefaultNetworkViewDragDropService : NetworkViewDragDropService
	{
		public DefaultNetworkViewDragDropService(ProjectUiSession session) : base(session)
		{ }

		protected override ServiceMerit InternalQueryMerit(NetworkViewDragDropService.Parameters parameters)
		{
			// Fallback merit lets a more specific service take precedence; Uncapable when no
			// action can be built.
			return DefaultDropHelper.CanHandle(Session, parameters) ? ServiceMerit.Fallback : ServiceMerit.Uncapable;
		}

		protected override DragDropEffects? InternalExecute(NetworkViewDragDropService.Parameters parameters)
		{
			return DefaultDropHelper.Execute(Session, parameters);
		}
	}
}

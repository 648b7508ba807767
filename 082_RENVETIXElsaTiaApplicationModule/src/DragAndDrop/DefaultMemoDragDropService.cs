/*
 * Default memo drop service that forwards merit queries and drops to DefaultDropHelper with its
 * base-class session.
 */
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using RENVETIX.ElsaTia.UI;
using System.Windows;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;
using RENVETIX.ElsaTia.Common.Services;
namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop
{
	public class DefaultMemoDragDropService : MemoDragDropService
	{
		public DefaultMemoDragDropService(ProjectUiSession session) : base(session)
		{ }

		protected override ServiceMerit InternalQueryMerit(MemoDragDropService.Parameters parameters)
		{
			// Reports Fallback only when the helper builds at least one action for the dragged
			// entities, and Uncapable otherwise.
			return DefaultDropHelper.CanHandle(Session, parameters) ? ServiceMerit.Fallback : ServiceMerit.Uncapable;
		}

		protected override DragDropEffects? InternalExecute(MemoDragDropService.Parameters parameters)
		{
			return DefaultDropHelper.Execute(Session, parameters);
		}
	}
}

/*
 * Default folder drop service that hands every query and execution to DefaultDropHelper, using the
 * session held by the base class.
 */
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using RENVETIX.ElsaTia.UI;
using System.Windows;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;
using RENVETIX.ElsaTia.Common.Services;
#nullable enable

namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop
{
	public class DefaultFolderDragDropService : FolderDragDropService
	{
		public DefaultFolderDragDropService(ProjectUiSession session) : base(session)
		{ }

		protected override ServiceMerit InternalQueryMerit(FolderDragDropService.Parameters parameters)
		{
			// Fallback merit means the helper found at least one action; otherwise the service
			// reports itself Uncapable.
			return DefaultDropHelper.CanHandle(Session, parameters) ? ServiceMerit.Fallback : ServiceMerit.Uncapable;
		}

		protected override DragDropEffects? InternalExecute(FolderDragDropService.Parameters parameters)
		{
			return DefaultDropHelper.Execute(Session, parameters);
		}
	}
}

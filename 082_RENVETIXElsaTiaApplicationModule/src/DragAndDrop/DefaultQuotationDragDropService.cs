/*
 * Default quotation drop service that lets DefaultDropHelper decide merit and carry out the drop,
 * including quotation merges.
 */
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using RENVETIX.ElsaTia.UI;
using System.Windows;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;
using RENVETIX.ElsaTia.Common.Services;
#nullable enable

namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop
{
	public class DefaultQuotationDragDropService : QuotationDragDropService
	{
		public DefaultQuotationDragDropService(ProjectUiSession session) : base(session)
		{ }

		protected override ServiceMerit InternalQueryMerit(QuotationDragDropService.Parameters parameters)
		{
			// Reports Fallback if the helper produces any action for the dragged entities, and
			// otherwise reports Uncapable.
			return DefaultDropHelper.CanHandle(Session, parameters) ? ServiceMerit.Fallback : ServiceMerit.Uncapable;
		}

		protected override DragDropEffects? InternalExecute(QuotationDragDropService.Parameters parameters)
		{
			return DefaultDropHelper.Execute(Session, parameters);
		}
	}
}

/*
 * Replaces command creation for a DevExpress RichEditControl. Ids registered with the custom
 * command manager are resolved first. Copy, paste, underline toggle and the hyperlink form then
 * get custom command classes, and every other id goes to the wrapped original factory service.
 */
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using static RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands.CustomCopySelectionCommand;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
	internal class CustomRichEditCommandFactoryService : IRichEditCommandFactoryService
	{
		public IRichEditCommandFactoryService OriginalService { get; }
		public RichEditControl Control { get; }
		public CustomRichEditCommandManager CustomRichEditCommandManager;
		public CustomCopyDelegate CustomCopy;
		IUiService UiService;

		#region ctor
		/// <summary>
		/// Only control and service are checked here; the command manager must also be non-null
		/// because CreateCommand calls it before anything else.
		/// </summary>
		public CustomRichEditCommandFactoryService(RichEditControl control, IRichEditCommandFactoryService service, CustomRichEditCommandManager customRichEditCommandManager, CustomCopyDelegate customCopy, IUiService uiService)
		{
			Contract.RequiresNotNull(control, nameof(control));
			Contract.RequiresNotNull(service, nameof(service));

			Control = control;
			OriginalService = service;
			CustomRichEditCommandManager = customRichEditCommandManager;
			CustomCopy = customCopy;
			UiService = uiService;
		}
		#endregion
		/// <summary>
		/// The order of checks matters: a registration in the custom manager takes precedence even
		/// over the four replacements below. Each of those four ids gets a new command instance on
		/// every call.
		/// </summary>
		public RichEditCommand CreateCommand(RichEditCommandId id)
		{
			if (CustomRichEditCommandManager.IsRegistered(id))
			{
				return CustomRichEditCommandManager.GetRichEditCommand(id);
			}

			if (id == RichEditCommandId.CopySelection)
			{
				return new CustomCopySelectionCommand(Control, CustomCopy);
			}

			if (id == RichEditCommandId.PasteSelection)
			{
				return new CustomPasteSelectionCommand(Control);
			}

			if (id == RichEditCommandId.ToggleFontUnderline)
			{
				return new CustomToggleFontUnderlineCommand(Control);
			}

			if (id == RichEditCommandId.ShowHyperlinkForm)
			{
				return new CustomShowHyperLinkFormCommand(Control, UiService);
			}

			// Any id not matched above falls through to the original service, so default behaviour
			// is kept for all other commands.
			return OriginalService.CreateCommand(id);
		}
	}
}

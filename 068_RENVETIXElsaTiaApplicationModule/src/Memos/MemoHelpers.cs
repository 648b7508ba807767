/*
 * Static helpers that create a memo through a dialog and open a memo in the full text editor.
 * CreateMemo shows the create dialog and runs the client only when the dialog returns true and the
 * client is valid, returning the new memo or null. The EditMemo overloads all end in
 * EditTextService.Execute with the same settings: a caption bound to the memo's Name, create, edit
 * and copy open modes, paragraph numbers, quotation insert, and save and quotation-link callbacks
 * from EditMemoService. The overloads that take a memo build the content with
 * TextEditorMemoContent.FromMemo.
 */
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Converters;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.TextEditing;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Memos
{
	public static class MemoHelpers
	{
		#region Create Memo

		public static Memo CreateMemo(IUiService uiService, ApplicationModules.Common.Managers.Memos.CreateMemoDialogClient client)
		{
			uiService.RequiresNotNull(nameof(uiService));

			// Comparing with true sends any other dialog result to the null return; Execute runs
			// only when IsValid also holds.
			if (CreateDialog.Create(uiService, client) == true && client.IsValid)
			{
				client.Execute(uiService);

				return client.Memo;
			}

			return null;
		}

		#endregion

		#region Edit Memo

		public static void EditMemo(Memo memo, bool isFloating, ProjectUiSession session, IUiService uiService, IPrimaryRegion primaryRegion)
		{
			// The short overloads fill in EditMemoService.LastWindowPosition as the window
			// position setting.
			EditMemo(memo, isFloating, session, uiService, primaryRegion, EditMemoService.LastWindowPosition);
		}

		/// <summary>
		/// The optional argument defaults to null, so calling this overload without it passes null
		/// to the editor parameters instead of LastWindowPosition.
		/// </summary>
		public static void EditMemo(Memo memo, bool isFloating, ProjectUiSession session, IUiService uiService, IPrimaryRegion primaryRegion, Model.Settings.ProjectSetting<Model.Settings.SimpleValueDictionary> lastWindowPositionSettings = null)
		{
			memo.RequiresNotNull(nameof(memo));
			session.RequiresNotNull(nameof(session));
			uiService.RequiresNotNull(nameof(uiService));
			// The one-way binding reads the memo's Name, and the converter formats it with the
			// localized caption pattern as its parameter.
			var captionBinding = new Binding("Name") { Mode = BindingMode.OneWay, Source = memo, Converter = new StringFormatConverter(), ConverterParameter = UiStrings.Global__Memo_〳EnDash〵_〳0〵.UiString() };

			var editParameters = new EditTextService.Parameters
			{
				CaptionBinding = captionBinding,
				Floating = isFloating,
				Content = TextEditorMemoContent.FromMemo(session, memo),
				OpenMode = EditTextService.OpenMode.Creating | EditTextService.OpenMode.Editing | EditTextService.OpenMode.Copying,
				PreferredRegion = primaryRegion,
				HasParagraphNumbers = true,
				HasInsertQuotation = true,
				OnRequestSave = EditMemoService.OnRequestSaveHelper,
				OnOpenQuotationLink = EditMemoService.OnOpenQuotationLinkHelper,
				IconPath = "UI/Commands/Memos/EditMemo".NlsNeutral(),
				LastWindowPositionSettings = lastWindowPositionSettings
			};

			EditTextService.Execute(session, editParameters);
		}

		public static void EditMemo(Memo memo, ProjectUiSession session, PrimaryItem primaryItem)
		{
			EditMemo(memo, session, primaryItem, EditMemoService.LastWindowPosition);
		}

		public static void EditMemo(Memo memo, ProjectUiSession session, PrimaryItem primaryItem, Model.Settings.ProjectSetting<Model.Settings.SimpleValueDictionary> lastWindowPositionSettings = null)
		{
			memo.RequiresNotNull(nameof(memo));
			session.RequiresNotNull(nameof(session));

			// Delegates to the content overload, taking the UI service, region and floating state
			// from the primary item.
			EditMemo(TextEditorMemoContent.FromMemo(session, memo), primaryItem.UiService, primaryItem.Region, primaryItem.IsFloating, lastWindowPositionSettings);
		}

		public static void EditMemo(TextEditorMemoContent content, IUiService uiService, IPrimaryRegion region, bool floating)
		{
			EditMemo(content, uiService, region, floating, EditMemoService.LastWindowPosition);
		}

		public static void EditMemo(TextEditorMemoContent content, IUiService uiService, IPrimaryRegion region, bool floating, Model.Settings.ProjectSetting<Model.Settings.SimpleValueDictionary> lastWindowPositionSettings = null)
		{
			content.RequiresNotNull(nameof(content));
			var captionBinding = new Binding("Name") { Mode = BindingMode.OneWay, Source = content.Memo, Converter = new StringFormatConverter(), ConverterParameter = UiStrings.Global__Memo_〳EnDash〵_〳0〵.UiString() };

			var editParameters = new EditTextService.Parameters
			{
				CaptionBinding = captionBinding,
				Floating = floating,
				Content = content,
				OpenMode = EditTextService.OpenMode.Creating | EditTextService.OpenMode.Editing | EditTextService.OpenMode.Copying,
				PreferredRegion = region,
				HasParagraphNumbers = true,
				HasInsertQuotation = true,
				OnRequestSave = EditMemoService.OnRequestSaveHelper,
				OnOpenQuotationLink = EditMemoService.OnOpenQuotationLinkHelper,
				IconPath = "UI/Commands/Memos/EditMemo".NlsNeutral(),
				LastWindowPositionSettings = lastWindowPositionSettings
			};

			// The session comes from the content itself, so the content must carry the session it
			// was built with.
			EditTextService.Execute(content.Session, editParameters);
		}

		public interface ITextEditorMemoContent
		{
			Memo Memo { get; }
		}

		#endregion
	}
}

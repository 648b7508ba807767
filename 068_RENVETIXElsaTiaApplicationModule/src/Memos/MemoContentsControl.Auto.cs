/*
 * Shows a memo's text in an embedded text editor and saves edits back. Memo and Session are
 * dependency properties. Setting Memo triggers SetContent, which gives the editor a session if it
 * has none, loads the memo as editor content or clears the content when either is missing, and
 * then starts auto-save. Unloading the control stops auto-save. A save runs a ModifyMemoAction
 * with the edited text inside a UI service work unit, and opening the full editor passes a clone
 * of the content to MemoHelpers.EditMemo.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.TextEditor;
using RENVETIX.ElsaTia.UI.Services.TextEditing;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Memos
{
	public class MemoContentsControl : EmbeddedTextEditorControl
	{
		/// <summary>
		/// Only Memo has a change callback, so a new Session value takes effect only at the next
		/// SetContent.
		/// </summary>
		public static readonly DependencyProperty MemoProperty =
			DependencyProperty.Register("Memo", typeof(Memo), typeof(MemoContentsControl),
				new PropertyMetadata(null, MemoChanged));

		public static readonly DependencyProperty SessionProperty =
			DependencyProperty.Register("Session", typeof(Session), typeof(MemoContentsControl),
				new PropertyMetadata(null));

		public MemoContentsControl()
		{
			DescriptionTitle = UiStrings.MemoContentsControl__Memo〳Colon〵.UiString();
			Unloaded += MemoContentsControl_Unloaded;
		}

		public Memo Memo
		{
			get { return (Memo)GetValue(MemoProperty); }
			set { SetValue(MemoProperty, value); }
		}

		public Session Session
		{
			get { return (Session)GetValue(SessionProperty); }
			set { SetValue(SessionProperty, value); }
		}

		private static void MemoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var memoContentsControl = (MemoContentsControl)d;
			memoContentsControl.SetContent();
		}

		protected override void SetContent()
		{
			if (TextEditor != null)
			{
				// Take the session from the property if the editor has none yet
				if (TextEditor.Session == null && Session != null)
				{
					// For a session that is not a ProjectUiSession the cast yields null, so the
					// check below finds no session and clears the content.
					TextEditor.Session = Session as ProjectUiSession;
				}

				if (TextEditor.Session != null && Memo != null)
				{
					TextEditor.Content = TextEditorMemoContent.FromMemo(TextEditor.Session, Memo);
				}
				else
				{
					TextEditor.Content = null;
				}

				// Auto-save starts on every call, even right after the content was cleared; the
				// Unloaded handler stops it again.
				TextEditor.StartAutoSave();
			}
		}

		private void MemoContentsControl_Unloaded(object sender, RoutedEventArgs e)
		{
			if (TextEditor != null)
			{
				TextEditor.StopAutoSave();
			}
		}

		protected override void OpenFullEditorOverride(TextEditorContent content)
		{
			// The full editor gets a clone, so it works on its own content object rather than the
			// one shown in this control.
			var c = ((TextEditorMemoContent)content).Clone();
			MemoHelpers.EditMemo(c, TextEditor.UiService, TextEditor.PrimaryItem?.Region, TextEditor.TextEditorHostWindow?.IsFloating ?? false);
		}

		protected override void SaveContentsOverride(TextEditorContent content, ITextContents textContents, bool isDirty)
		{
			SaveContentsWorker(content, textContents, TextEditor.UiService);
		}

		private static void SaveContentsWorker(TextEditorContent content, ITextContents textContents, IUiService uiService)
		{
			var myContent = (TextEditorMemoContent)content;
			var action = new ModifyMemoAction(content.Session, myContent.Memo, textContents);
			// The work unit runs the prepared action and reports NoError once Execute returns.
			uiService.ExecuteWork(true, UiStrings.Global__Save_Memo.UiString(), UiString.Null, _ => { action.Execute(_); return WorkUnit.WorkOutcome.NoError; });
		}
	}
}

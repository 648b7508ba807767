using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>
    /// Lets the user pick a memo type of the project, or type a new one, and sets it on the given
    /// memos when the dialog is confirmed.
    /// </summary>
    public class SetMemoTypeDialog : DialogContentUserControl
    {
        private readonly ProjectSession Session;
        private readonly IUiService UiService;
        private readonly IReadOnlyCollection<Memo> Memos;
        private readonly ComboBox MemoTypeBox;

        /// <summary>
        /// Offers the project's memo types; the type of the first memo is shown first.
        /// </summary>
        public SetMemoTypeDialog(ProjectSession session, IUiService uiService, IReadOnlyCollection<Memo> memos)
        {
            Session = session;
            UiService = uiService;
            Memos = memos;
            MemoTypeBox = new ComboBox
            {
                IsEditable = true,
                ItemsSource = session.Project.MemoTypes.Select(memoType => memoType.Name).OrderBy(name => name).ToList(),
                Text = memos.FirstOrDefault()?.MemoType?.Name ?? string.Empty,
                MinWidth = 240,
                Margin = new System.Windows.Thickness(8)
            };
            MemoTypeBox.AddHandler(System.Windows.Controls.Primitives.TextBoxBase.TextChangedEvent,
                new TextChangedEventHandler((sender, e) => EnableDisableAcceptButton(!string.IsNullOrWhiteSpace(MemoTypeBox.Text))));
            Content = MemoTypeBox;
        }

        /// <summary>
        /// On OK, sets the chosen type (created when the project has none of that name) on the memos.
        /// </summary>
        public override void ButtonPresssed(MessageResult result)
        {
            if (result != MessageResult.Ok || string.IsNullOrWhiteSpace(MemoTypeBox.Text))
            {
                return;
            }

            var action = new SetMemoTypeAction(Session, MemoTypeBox.Text.Trim(), Memos);
            UiService.ExecuteWork(true, UiStrings.Global__Set_Memo_Type.UiString(), UiString.Null,
                workUnit => { action.Execute(workUnit); return WorkUnit.WorkOutcome.NoError; });
        }
    }
}

using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher.StopGoLists
{
    /// <summary>
    /// Asks for the name, the type and the comment of a new stop or go list; the accept button is
    /// enabled only while the name passes the naming rule.
    /// </summary>
    public class CreateWordListDialog : DialogContentUserControl
    {
        private readonly WordListNamingRule Rule;
        private readonly TextBox NameBox;
        private readonly RadioButton StopListButton;
        private readonly TextBox CommentBox;

        /// <summary>
        /// The dialog checks the name against <paramref name="rule"/>.
        /// </summary>
        public CreateWordListDialog(WordListNamingRule rule)
        {
            Rule = rule;

            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(new TextBlock { Text = UiStrings.Global__Name〳Colon〵.UiString(), Margin = new Thickness(0, 0, 0, 2) });
            NameBox = new TextBox { Margin = new Thickness(0, 0, 0, 8) };
            NameBox.TextChanged += (sender, e) => EnableDisableAcceptButton(IsNameValid());
            panel.Children.Add(NameBox);

            StopListButton = new RadioButton { Content = UiStrings.Global__Stop_List.UiString(), IsChecked = true, Margin = new Thickness(0, 0, 0, 2) };
            panel.Children.Add(StopListButton);
            panel.Children.Add(new RadioButton { Content = UiStrings.Global__Go_List.UiString(), Margin = new Thickness(0, 0, 0, 8) });

            panel.Children.Add(new TextBlock { Text = UiStrings.Global__Comment〳Colon〵.UiString(), Margin = new Thickness(0, 0, 0, 2) });
            CommentBox = new TextBox { AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 60 };
            panel.Children.Add(CommentBox);

            Content = panel;
        }

        public string WordListName => NameBox.Text;

        public WordListType WordListType => StopListButton.IsChecked == true ? WordListType.StopList : WordListType.GoList;

        public string WordListComment => CommentBox.Text;

        /// <see cref="DialogContentUserControl.DialogLoaded"/>
        public override void DialogLoaded()
        {
            base.DialogLoaded();
            EnableDisableAcceptButton(IsNameValid());
            NameBox.Focus();
        }

        private bool IsNameValid()
        {
            Rule.Name = NameBox.Text;
            return Rule.IsNameValid();
        }
    }
}

/*
 * Puts the located text into its text box as a whole. The control's own rendered height is
 * reported as the location height, and the offset stays at the base's 0.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    public partial class SurveyLocationPreviewControl : SurveyLocationPreviewControlBase
    {
        public SurveyLocationPreviewControl()
        {
            InitializeComponent();
        }

        protected internal override void ShowAnswerText(string text)
        {
            TextBox.Text = text;
        }

        protected override double ContentHeight
        {
            get
            {
                return ActualHeight;
            }
        }
    }
}

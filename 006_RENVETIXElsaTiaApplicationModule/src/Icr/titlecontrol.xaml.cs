/*
 * Header control that shows a project name as its title and a method term as its subtitle.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr
{
    public partial class TitleControl
    {
        public TitleControl()
        {
            InitializeComponent();
        }

        public TitleControl(string projectName, string method) 
        {
            InitializeComponent();
            TitleText.Text = projectName;
            SubTitleText.Text = method;
        } 
    }
}

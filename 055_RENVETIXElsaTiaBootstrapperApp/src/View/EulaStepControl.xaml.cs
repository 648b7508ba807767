/*
 * Code-behind for the licence step: the view-model constructor points the rich text box at the
 * view model's FlowDocument and only then calls LoadEula, and Document exposes the box's current
 * document.
 */
using System.Windows.Controls;
using System.Windows.Documents;
using RENVETIX.ElsaTia.BootstrapperApp.ViewModel;

namespace RENVETIX.ElsaTia.BootstrapperApp.View
{
    /// <summary>
    /// Interaction logic for EulaStepControl.xaml
    /// </summary>
    public partial class EulaStepControl : UserControl
    {
        public EulaStepControl()
        {
            InitializeComponent();
        }

        public EulaStepControl(EulaStepViewModel viewModel)
            : this()
        {
            richTextBox.Document = viewModel.Document;
            viewModel.LoadEula();
        }

        public FlowDocument Document
        {
            get { return richTextBox.Document; }
            set { richTextBox.Document = value; }
        }
    }
}

/*
 * Dialog content for picking a CSV delimiter, exposed as SelectedSeparator with a default of
 * Semicolon. The control is set as its own DataContext before InitializeComponent, so its XAML
 * bindings resolve against its own properties. On first load, keyboard focus goes to the delimiter
 * combo box.
 */
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport
{
	public partial class SurveyIportCSVDialog : DialogContentUserControl
	{
        public SurveyIportCSVDialog()
        {
            DataContext = this;
            InitializeComponent();
    }

        public CSVSeperatorType SelectedSeparator
        {
            get => (CSVSeperatorType)GetValue(SelectedSeparatorsProperty);
            set => SetValue(SelectedSeparatorsProperty, value);
        }

        public static readonly DependencyProperty SelectedSeparatorsProperty =
            DependencyProperty.Register("SelectedSeparator", typeof(CSVSeperatorType), typeof(SurveyIportCSVDialog),
                new PropertyMetadata(CSVSeperatorType.Semicolon));


        private void SurveyIportCSVDialog_Loaded(object sender, RoutedEventArgs e)
        {
            Loaded -= SurveyIportCSVDialog_Loaded;
            DelimiterComboBox.Focus();
            Keyboard.Focus(DelimiterComboBox);
        }
    }
}

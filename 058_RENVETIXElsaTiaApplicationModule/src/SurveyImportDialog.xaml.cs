/*
 * Code-behind for the survey import dialog. It copies the current color theme's line height and
 * spacing into its own dependency properties, and forwards editor events to the
 * SurveyImportDialogViewModel found in its DataContext. The theme values are read and change
 * handlers are registered before InitializeComponent runs. Later theme changes then update the
 * dialog through PropertyChangedEventManager. The help topic comes from
 * HelpIdHelper.SurveyImportId.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using RENVETIX.ElsaTia.ApplicationModules.SurveyImport.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport
{
	public partial class SurveyImportDialog : DialogContentUserControl, IItemWithHelp
    {
        public SurveyImportDialog()
        {
            InitializeLineSpacing();
            InitializeComponent();
        }

        /// <summary>
        /// The accept button is enabled regardless of what the user has entered.
        /// </summary>
        public override void EnableDisableButtons()
        {
            EnableDisableAcceptButton(true);
        }

        public void InitializeLineSpacing()
        {
            var colorThemeManager = ColorThemeManager.Current;
            LineSpacing = colorThemeManager.LineSpacing;
            LineHeight = colorThemeManager.LineHeight;

            // PropertyChangedEventManager holds these handlers weakly, so the theme manager does
            // not keep the dialog alive. Each handler is called only for its named property.
            PropertyChangedEventManager.AddHandler(colorThemeManager, LineHeightChanged, "LineHeight");
            PropertyChangedEventManager.AddHandler(colorThemeManager, LineSpacingChanged, "LineSpacing");
        }

        private void LineSpacingChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            LineSpacing = ColorThemeManager.Current.LineSpacing;
        }

        private void LineHeightChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            LineHeight = ColorThemeManager.Current.LineHeight;
        }


        /// <summary>
        /// The default of 26 applies only until InitializeLineSpacing overwrites it from the theme.
        /// </summary>
        public static readonly DependencyProperty LineHeightProperty =
            DependencyProperty.Register(nameof(LineHeight), typeof(double), typeof(SurveyImportDialog),
                new PropertyMetadata(26d));

        public static readonly DependencyProperty LineSpacingProperty =
            DependencyProperty.Register(nameof(LineSpacing), typeof(Thickness), typeof(SurveyImportDialog),
                new PropertyMetadata(null));


        public static readonly DependencyProperty DialogRowItemsProperty =
            DependencyProperty.Register("DialogRowItems", typeof(ObservableCollection<SurveyDialogRowItem>), typeof(SurveyImportDialog),
                new PropertyMetadata(null));


        /// <summary>
        /// The new modifier hides the inherited members of the same name, so access through this
        /// type uses these dependency properties instead.
        /// </summary>
        public new double LineHeight
        {
            get => (double)GetValue(LineHeightProperty);
            set => SetValue(LineHeightProperty, value);
        }

        public new Thickness LineSpacing
        {
            get => (Thickness)GetValue(LineSpacingProperty);
            set => SetValue(LineSpacingProperty, value);
        }

        public ObservableCollection<SurveyDialogRowItem> DialogRowItems
        {
            get => (ObservableCollection<SurveyDialogRowItem>)GetValue(DialogRowItemsProperty);
            set => SetValue(DialogRowItemsProperty, value);
        }

        /// <summary>
        /// Convert.ToInt32 turns a null edit value into 0 and rounds a fractional value to the
        /// nearest integer, with ties going to the even one.
        /// </summary>
        private void BodyRowUpDownCtrl_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            if (!(DataContext is SurveyImportDialogViewModel viewModel)) return;
            viewModel.SetCurrentBodyRow(Convert.ToInt32(e.NewValue));
        }

        private void AnswerComboBoxCtrl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(DataContext is SurveyImportDialogViewModel viewModel)) return;
            // AddedItems is empty when the selection is only cleared. The as cast passes null for
            // any item that is not a string.
            if (e.AddedItems.Count == 0) return;
            viewModel.ChangeAnswerSeparator(e.AddedItems[0] as string);
        }

        private void SurveyList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void SurveyImportDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing means focus is moved to the list only on the first load, not on any
            // later reload.
            Loaded -= SurveyImportDialog_Loaded;
            SurveyListView.Focus();
            Keyboard.Focus(SurveyListView);
        }

        string IItemWithHelp.GetHelpTopic()
        {
            return HelpIdHelper.SurveyImportId;
        }
    }
}

/*
 * Dialog content where the user chooses a report's scope (selected, filtered or all items), its
 * report options and its grouping options, then writes the scope choice back to the given
 * AsposeReportSettings. The constructor wraps the settings in view models that the XAML binds to,
 * since the control is its own DataContext. On OK, each scope the user turned off is written back
 * as a -1 count. The dialog's last window position is remembered through a fixed application
 * setting.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Extensions;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.ElraVan;
using RENVETIX.ElsaTia.ElraVan.ReportOptions;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Reports
{
    /// <summary>
    /// Interaktionslogik für ReportSettingsDialog.xaml
    /// </summary>
    public partial class ReportSettingsDialog : DialogContentUserControl, IRemembersLastWindowPositionInApplication
    {
        private readonly AsposeReportSettings ReportSetting;

        public ReportOptionsSetViewModel MetaOptions { get; }
        public GroupingOptionsViewModel GroupingOptions { get; }

        public bool ForQuery { get; }
 
        public static RoutedUICommand CreateReportCommand = new RoutedUICommand();

        public ReportScopeViewModel ReportScopeViewModel { get; set; }

        static readonly ApplicationSetting<SimpleValueDictionary> ReportSettingsDialogLastWindowPositionInApplication =
            new ApplicationSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{6FFA5E08-ED45-42CC-AF77-BD80DC204B94}")));

        private ReportSettingsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataContext is set and all bound properties are filled before InitializeComponent, so
        /// the bindings created while the XAML loads find their values already set.
        /// </summary>
        public ReportSettingsDialog(AsposeReportSettings settings)
        {
            DataContext = this;
            Contract.RequiresNotNull(settings, nameof(settings));
            
            ReportSetting = settings;

            // Counts below zero are clamped to 0, so a -1 written by ButtonPresssed after an
            // earlier OK shows up here as 0 items.
            ReportScopeViewModel = new ReportScopeViewModel(Math.Max(ReportSetting.Selected,0), Math.Max(ReportSetting.Filtered,0), ReportSetting.AllItemsCount);
                   
            // The dialog counts as a query report when either the query term id or the scope term
            // id is non-empty.
            ForQuery = !string.IsNullOrEmpty(settings.QueryTermId) || !string.IsNullOrEmpty(settings.ScopeTermId);

            MetaOptions = new ReportOptionsSetViewModel(settings.ReportOptions);
            GroupingOptions = new GroupingOptionsViewModel(settings.GroupingOptions);

            // Once loaded, focus moves to the first focusable element inside the dialog.
            Loaded += (sender, e) =>
                {
                    ((UIElement) sender).MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
                };

            InitializeComponent();
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
        }

        /// <summary>
        /// Only OK changes the settings: a selected or filtered scope that is not used gets its
        /// count set to -1, while the count of a used scope stays as given. Other results leave the
        /// settings untouched.
        /// </summary>
        public override void ButtonPresssed(MessageResult result)
        {
            if (result == MessageResult.Ok)
            {
                if (!ReportScopeViewModel.UseSelectedItems)
                {
                    this.ReportSetting.Selected = -1;
                }

                if (!ReportScopeViewModel.UseFilteredItems)
                {
                    this.ReportSetting.Filtered = -1;
                }
            }
        }
        /// <summary>
        /// Space toggles Active on the selected report option. The key is marked handled even when
        /// the selected node is not an option, so the tree view does not process it further.
        /// </summary>
        private void OnTreeViewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                var treeView = sender as TreeView;

                if (treeView?.SelectedItem is ReportOptionViewModel report)
                {
                    report.Active = !report.Active;
                }

                e.Handled = true;
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }

        /// <summary>
        /// Detaches itself first so the focus logic runs only on the first Loaded, then focuses the
        /// first checked scope checkbox in the order selected, filtered, all.
        /// </summary>
        private void ReportSettingsDialog_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            Loaded -= ReportSettingsDialog_Loaded;
            if (SelectedItemCheckbox.IsChecked == true)
            {
                SelectedItemCheckbox.Focus();
                Keyboard.Focus(SelectedItemCheckbox);
            }
            else if (FilteredItemCheckbox.IsChecked == true)
            {
                FilteredItemCheckbox.Focus();
                Keyboard.Focus(FilteredItemCheckbox);
            }
            else if (AllItemCheckbox.IsChecked == true)
            {
                AllItemCheckbox.Focus();
                Keyboard.Focus(AllItemCheckbox);
            }
        }

        ApplicationSetting<SimpleValueDictionary> IRemembersLastWindowPositionInApplication.Setting
        {
            get { return ReportSettingsDialogLastWindowPositionInApplication; }
        }
    }
}

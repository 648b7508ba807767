/*
 * Gives the condition editor a minimum height for a reserved number of rows, but only while its
 * conditions are visible. That visibility is bound one way from the editor itself, and both
 * ReserveRows and the property's change callback recompute the height.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI.Filters.PredicateFilter;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    /// <summary>
    /// The filter's Answers group body: the answers filter's condition editor
    /// (a <see cref="PredicateFilterControl"/>), which keeps room for a number
    /// of condition rows while its conditions are shown.
    /// </summary>
    public partial class SurveyAnswersRegion : UserControl
    {
        /// <summary>
        /// Defaults to true, so the reserved height applies before the binding delivers a value.
        /// </summary>
        public static readonly DependencyProperty AreConditionsVisibleProperty = DependencyProperty.Register(
            nameof(AreConditionsVisible),
            typeof(bool),
            typeof(SurveyAnswersRegion),
            new PropertyMetadata(true, OnAreConditionsVisibleChanged));

        /// <summary>
        /// Stays zero until ReserveRows is called, which leaves the editor with no minimum height.
        /// </summary>
        private int _reservedRowCount;

        public SurveyAnswersRegion()
        {
            InitializeComponent();
            // Runs after InitializeComponent, since PART_Editor exists only once the markup is
            // loaded.
            SetBinding(AreConditionsVisibleProperty, new System.Windows.Data.Binding(nameof(AreConditionsVisible))
            {
                Source = PART_Editor,
                Mode = System.Windows.Data.BindingMode.OneWay
            });
        }

        public bool AreConditionsVisible
        {
            get => (bool)GetValue(AreConditionsVisibleProperty);
            set => SetValue(AreConditionsVisibleProperty, value);
        }

        internal void ReserveRows(int rowCount)
        {
            _reservedRowCount = rowCount;
            ApplyReservedRows();
        }

        private static void OnAreConditionsVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SurveyAnswersRegion)d).ApplyReservedRows();
        }

        private void ApplyReservedRows()
        {
            // Each reserved row counts as 25 device-independent units, so two rows give a
            // MinHeight of 50.
            PART_Editor.MinHeight = AreConditionsVisible ? _reservedRowCount * 25d : 0d;
        }
    }
}

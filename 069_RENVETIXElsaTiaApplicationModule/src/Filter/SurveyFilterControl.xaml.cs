using System;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    /// <summary>
    /// The filter's own control: the Participants, Questions and Answers
    /// regions, each bound to its part of the filter state, and a button that
    /// clears every filter, enabled while anything is filtered.
    /// </summary>
    public partial class SurveyFilterControl : UserControl
    {
        /// <summary>Rows the Answers region is tall enough for before it grows: what two condition rows take.</summary>
        private const int RowsBeforeGrowing = 2;

        private readonly SurveyFilterState _filterState;

        internal SurveyFilterControl(SurveyFilterState filterState)
        {
            InitializeComponent();

            // Both regions are arranged before their data contexts are set.
            PART_QuestionsRegion.ArrangeSideBySide();
            PART_ParticipantsRegion.ArrangeSideBySide();

            // Rows are reserved before the data context is set, so the height applies from the
            // first layout.
            PART_AnswersRegion.ReserveRows(RowsBeforeGrowing);

            _filterState = filterState;
            PART_QuestionsRegion.DataContext = filterState?.Questions;
            PART_ParticipantsRegion.DataContext = filterState?.Participants;
            PART_AnswersRegion.DataContext = filterState?.Answers;

            if (filterState != null)
            {
                filterState.Changed += OnFilterStateChanged;
                // The button's state is set once at construction, since no Changed event arrives
                // before anything changes.
                UpdateClearButton();
            }
        }

        private void OnFilterStateChanged(object sender, EventArgs e)
        {
            UpdateClearButton();
        }

        private void UpdateClearButton()
        {
            // Only reached when a filter state exists; without one the button keeps its default
            // enabled state.
            PART_ClearButton.IsEnabled = _filterState.IsAnythingFiltered;
        }

        private void OnClearFilterClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Clicking clear with no filter state does nothing.
            _filterState?.ClearAll();
        }
    }
}

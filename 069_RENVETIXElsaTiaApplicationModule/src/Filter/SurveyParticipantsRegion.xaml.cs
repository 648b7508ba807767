/*
 * Code-behind for the participant region, which pairs the checklist drop-down with the stepper and
 * keeps the drop-down's list scrolled to the current participant after each step. It listens to
 * the Stepped event of whichever SurveyParticipantFilter is its DataContext, moving the
 * subscription when the context changes. A pair of handlers, one on press and one on check, keeps
 * a click on the toggle button from reopening the popup it just closed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    /// <summary>
    /// The participant checklist drop-down and the participant stepper of the survey filter.
    /// </summary>
    public partial class SurveyParticipantsRegion : UserControl
    {
        // the gap between the pair when arranged side by side
        private static readonly Thickness SideBySideGap = new Thickness(12, 0, 0, 0);

        public SurveyParticipantsRegion()
        {
            InitializeComponent();

            DataContextChanged += OnDataContextChanged;

            SurveyDropDown.CloseWhenClickedOutside(PART_ParticipantsPopup, PART_ParticipantsDropDown);
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is SurveyParticipantFilter oldFilter)
                oldFilter.Stepped -= OnParticipantStepped;

            if (e.NewValue is SurveyParticipantFilter newFilter)
                newFilter.Stepped += OnParticipantStepped;
        }

        private void OnParticipantStepped(object sender, EventArgs e)
        {
            ScrollCurrentIntoView(sender as SurveyParticipantFilter);
        }

        // closing the popup by the button's own click would reopen it at once
        private bool _isClosedByOwnButton;

        private void OnDropDownPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        { _isClosedByOwnButton = PART_ParticipantsPopup.IsOpen; }

        private void OnDropDownChecked(object sender, RoutedEventArgs e)
        {
            if (!_isClosedByOwnButton)
                return;

            // Clearing the flag first lets the next genuine open pass; unchecking the button
            // undoes the re-check.
            _isClosedByOwnButton = false;
            PART_ParticipantsDropDown.IsChecked = false;
        }

        private void ScrollCurrentIntoView(SurveyParticipantFilter filter)
        {
            // There is nothing to scroll while the popup is closed or when there is no single
            // current participant.
            if (filter == null || !PART_ParticipantsPopup.IsOpen)
                return;

            var current = filter.CurrentParticipantIndex;
            if (current < 0)
                return;

            // Finds the item object for the index, because ScrollIntoView takes an item rather
            // than an index.
            foreach (SurveyParticipantItem participant in filter.Participants)
            {
                if (participant.ParticipantIndex == current)
                {
                    PART_ParticipantsList.ScrollIntoView(participant);
                    return;
                }
            }
        }

        internal void ArrangeSideBySide()
        {
            Grid.SetRow(PART_StepButtons, 0);
            Grid.SetColumn(PART_StepButtons, 1);
            PART_StepButtons.Margin = SideBySideGap;

            PART_ParticipantsDropDownArea.VerticalAlignment = VerticalAlignment.Center;
            PART_StepButtons.VerticalAlignment = VerticalAlignment.Center;
        }
    }
}

/*
 * Code-behind for the participant stepper, which forwards its chevron clicks to the
 * SurveyParticipantFilter in its DataContext and gives itself a fixed width. The width is computed
 * once the control is loaded, and again when the filter is replaced or raises Changed with a new
 * Participants list. It is the chrome width plus the widest of all possible readings, capped at
 * MaximumWidth, so the control does not resize while stepping between captions of different
 * lengths.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    /// <summary>
    /// The participant stepper of the survey filter: the previous-participant chevron,
    /// the current participant's number, caption and position, and the next-participant chevron.
    /// </summary>
    public partial class SurveyParticipantStepper : UserControl
    {
        private const double MaximumWidth = 240;

        // the participants the width was last measured for
        private IReadOnlyList<SurveyParticipantItem> _measuredFor;

        public SurveyParticipantStepper()
        {
            InitializeComponent();

            DataContextChanged += OnFilterChanged;
            Loaded += OnLoaded;
        }

        private void OnPreviousClick(object sender, RoutedEventArgs e)
        {
            (DataContext as SurveyParticipantFilter)?.GoPrevious();
        }

        private void OnNextClick(object sender, RoutedEventArgs e)
        {
            (DataContext as SurveyParticipantFilter)?.GoNext();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            ApplyFixedWidth();
        }

        private void OnFilterChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is SurveyParticipantFilter oldFilter)
                oldFilter.Changed -= OnParticipantsChanged;

            if (e.NewValue is SurveyParticipantFilter newFilter)
                newFilter.Changed += OnParticipantsChanged;

            // Forgets the last measurement so the new filter is measured even if it exposes the
            // same list.
            _measuredFor = null;
            ApplyFixedWidth();
        }

        private void OnParticipantsChanged(object sender, EventArgs e)
        {
            ApplyFixedWidth();
        }

        private void ApplyFixedWidth()
        {
            if (!(DataContext is SurveyParticipantFilter filter) || !IsLoaded)
                return;

            var participants = filter.Participants;
            // Check-box changes keep the same list, so only a rebuild triggers another
            // measurement.
            if (ReferenceEquals(participants, _measuredFor))
                return;
            // Example: a chrome width of 60 and a widest reading of 150 give 210, while a 200
            // reading would give 260, capped to 240.
            _measuredFor = participants;

            // what the stepper is wide enough to draw, the reading column aside
            Width = Math.Min(ChromeWidth() + WidestReadingWidth(filter), MaximumWidth);
        }

        private double ChromeWidth()
        {
            // Clearing Width lets Measure report the natural size rather than the previously fixed
            // width; subtracting the reading part's desired width leaves everything else.
            Width = double.NaN;
            Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return Math.Max(0, DesiredSize.Width - PART_Reading.DesiredSize.Width);
        }

        private double WidestReadingWidth(SurveyParticipantFilter filter)
        {
            // Measured in bold with PART_Name's family, style, stretch and size, whatever
            // PART_Name's own weight is.
            var typeface = new Typeface(PART_Name.FontFamily, PART_Name.FontStyle, FontWeights.Bold, PART_Name.FontStretch);
            var pixelsPerDip = VisualTreeHelper.GetDpi(this).PixelsPerDip;

            var widest = 0d;
            foreach (var reading in filter.PossibleReadings())
            {
                if (string.IsNullOrEmpty(reading))
                    continue;

                var text = new FormattedText(reading, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, typeface, PART_Name.FontSize, Brushes.Black, pixelsPerDip);
                widest = Math.Max(widest, text.WidthIncludingTrailingWhitespace);
            }

            // The reading part's horizontal margins are added because FormattedText measures only
            // the text.
            return widest + PART_Reading.Margin.Left + PART_Reading.Margin.Right;
        }
    }
}

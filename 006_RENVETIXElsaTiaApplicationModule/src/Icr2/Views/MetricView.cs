/*
 * A templated control that shows one Metric taken from its DataContext, with Title, Hint and
 * Warning properties for the template. Whenever the DataContext changes, it moves its subscription
 * to the new metric's BringIntoView event. When that event fires, it scrolls itself into view. If
 * the template's matrix toggle button is visible and unchecked, it checks the button first and
 * defers the scroll so the expanded content is laid out before the scroll happens.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;
using System;


namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views
{
    public class MetricView : Control
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            "Title", typeof(UiString), typeof(MetricView), new PropertyMetadata());

        public static readonly DependencyProperty HintProperty = DependencyProperty.Register(
            "Hint", typeof(object), typeof(MetricView), new PropertyMetadata(null));

        public static readonly DependencyProperty WarningProperty = DependencyProperty.Register(
            "Warning", typeof(object), typeof(MetricView), new PropertyMetadata(null));

        /// <summary>
        /// Holds the metric whose event is currently subscribed, so the handler can be detached
        /// later. It is null when the DataContext is not a Metric.
        /// </summary>
        private Metric? Metric;

        static MetricView()
        {
            // Makes the theme style for MetricView apply, which supplies the template that
            // GetTemplateChild searches for PART_MatrixButton.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MetricView), new FrameworkPropertyMetadata(typeof(MetricView)));
        }

        public MetricView()
        {
            DataContextChanged += OnDataContextChanged;
        }

        public UiString Title
        {
            get => (UiString)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public object? Hint
        {
            get => GetValue(HintProperty);
            set => SetValue(HintProperty, value);
        }

        public object? Warning
        {
            get => GetValue(WarningProperty);
            set => SetValue(WarningProperty, value);
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Detaching from the previous metric first stops an old metric from scrolling this
            // view after the DataContext has moved on.
            if (Metric != null)
            {
                Metric.BringIntoView -= BringMetricIntoView;
            }

            Metric = DataContext as Metric;

            if (Metric != null)
            {
                Metric.BringIntoView += BringMetricIntoView;
            }
        }

        private void BringMetricIntoView(object? sender, EventArgs e)
        {
            // If the template has no visible ToggleButton with this name, the method falls through
            // to an immediate scroll.
            if (GetTemplateChild("PART_MatrixButton".NlsNeutral()) is ToggleButton matrixButton && matrixButton.Visibility == Visibility.Visible)
            {
                if (matrixButton.IsChecked != true)
                {
                    matrixButton.IsChecked = true;

                    // Background priority runs after the pending layout pass that checking the
                    // button triggers, so ActualHeight already reflects the expanded content. The
                    // extra 20 pixels keep a margin below the control.
                    Dispatcher.InvokeAsync(() => { BringIntoView(new Rect(0.0d, 0.0d, ActualWidth, ActualHeight + 20.0d)); }, System.Windows.Threading.DispatcherPriority.Background);
                    return;
                }
            }

            // The button is already checked or absent, so the size is final and the scroll can
            // happen right away.
            BringIntoView(new Rect(0.0d, 0.0d, ActualWidth, ActualHeight + 20.0d));
        }
    }
}

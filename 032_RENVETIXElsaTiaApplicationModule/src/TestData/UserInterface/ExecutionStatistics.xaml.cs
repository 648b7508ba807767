/*
 * Control that shows a list of step results and, on a double-click, copies them to the clipboard
 * as an aligned plain-text table. The list lives in the Statistics dependency property. The
 * control is its own data context so its XAML can bind to that property.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.UserInterface
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using static RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Result;
    using RENVETIX.ElsaTia.Common;
    using Services = RENVETIX.ElsaTia.UI.Services;
    /// <summary>
    /// Interaction logic for ExecutionStatistics.xaml.
    /// </summary>
    public partial class ExecutionStatistics : UserControl
    {
        /// <summary>
        /// Defaults to null; the double-click handler treats null and an empty list alike and does
        /// nothing.
        /// </summary>
        public static readonly DependencyProperty StatisticsProperty = DependencyProperty.Register(
            "Statistics",
            typeof(List<StepResult>),
            typeof(ExecutionStatistics),
            new PropertyMetadata(null));

        public ExecutionStatistics()
        {
            this.DataContext = this;
            this.InitializeComponent();
        }

        internal List<StepResult> Statistics
        {
            get => (List<StepResult>)this.GetValue(StatisticsProperty);

            set => this.SetValue(StatisticsProperty, value);
        }

        protected override void OnPreviewMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDoubleClick(e);

            if (this.Statistics == null || this.Statistics.Count == 0)
            {
                return;
            }

            // The last step's time serves as the total, so that step reads 100%. For example,
            // times of 200, 800 and 1000 ms give 20.00, 80.00 and 100.00; a null last entry gives
            // a total of 0.
            var sumTime = (this.Statistics.LastOrDefault()?.Time.TotalMilliseconds) ?? 0;

            var tuples = new List<(string Name, string Time, string Percentage, string ItemsAffected)>();

            foreach (var stat in this.Statistics)
            {
                if (stat == null)
                {
                    continue;
                }

                var percentage = string.Empty;

                // With a total of 0 the percentage stays empty, so the row shows "(%)" and no
                // division by zero happens.
                if (sumTime > 0)
                {
                    percentage = string.Format("{0,7:N2}".NlsNeutral(), 100 * stat.Time.TotalMilliseconds / sumTime);
                }

                tuples.Add((stat.Name ?? string.Empty, stat.Time.ToString(), percentage, stat.ItemsAffected.ToString("N0".NlsNeutral())));
            }

            // Reached only when every entry was null.
            if (tuples.Count == 0)
            {
                return;
            }

            // get all max values/lengths
            var widthName = tuples.Max(x => x.Name.Length) + 2;
            var widthTime = tuples.Max(x => x.Time.Length) + 2;
            var widthAff = tuples.Max(x => x.ItemsAffected.Length);

            var sb = new StringBuilder();
            foreach (var t in tuples)
            {
                sb.AppendLine($"{t.Name.PadRight(widthName)} {t.Time.PadRight(widthTime)}({t.Percentage}%) {t.ItemsAffected.PadLeft(widthAff)}");
            }

            Clipboard.Clear();
            Clipboard.SetText(sb.ToString());
        }
    }
}

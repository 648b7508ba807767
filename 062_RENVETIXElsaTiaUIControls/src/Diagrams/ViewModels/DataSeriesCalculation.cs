/*
 * Base for background jobs that turn model data into chart series and an argument list for
 * ChartViewModel. Subclasses implement CalculateSeries, fill Series, Arguments and the visible
 * range, and can use the helpers for argument names, leaf tags and alternating stripe colors. Each
 * instance owns a CancellationTokenSource; disposing it cancels the running job, which is how
 * ChartViewModel abandons an outdated calculation.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;


namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels
{
    abstract class DataSeriesCalculation : IDisposable
    {
        public string FirstVisibleArgument { get; protected set; }
        public string LastVisibleArgument { get; protected set; }

        public List<DataSeries> Series { get; protected set; }
        public List<string> Arguments { get; protected set; } = new();

        /// <summary>
        /// Read once from the source at construction so worker code can test it without touching
        /// the source.
        /// </summary>
        public CancellationToken CancellationToken { get; }
        public CancellationTokenSource CancellationTokenSource { get; }

        public DataSeriesCalculation()
        {
            CancellationTokenSource = new CancellationTokenSource();
            CancellationToken = CancellationTokenSource.Token;
            Series = new();
        }
        /// <summary>
        /// Runs on a worker task; filter is the chart's DiagramFilter, null meaning no filtering.
        /// </summary>
        public abstract void CalculateSeries(Predicate<object> filter = null);
            
        protected static string GetArgumentName(Source source)
        {
            // Documents get a numbered name, e.g. number 3 named Plan gives "D3: Plan"; other
            // sources use their plain name.
            return source is Document document ? $"D{document.Number}: {document.Name}" : source.Name;
        }
        /// <summary>
        /// Walks the tag tree depth first and collects only tags without children; the set drops
        /// leaves reached through more than one branch.
        /// </summary>
        protected static void CollectLeafTags(Tag tag, HashSet<Tag> into)
        {
            if (tag.Children.Count > 0)
            {
                foreach (var child in tag.Children)
                {
                        CollectLeafTags(child, into);
                }
            }
            else into.Add(tag);
        }
        public Color BackgroundColor { get; set; }
        public Color AlternateBackgroundColor { get; set; }
        /// <summary>
        /// Chooses between the two stripe colors so neighbouring stripes alternate.
        /// </summary>
        protected Color GetBackgroundColor(bool even)
        {
            return even ? BackgroundColor : AlternateBackgroundColor;
        }

        public void DetermineBackgroundColors()
        {
            // Both theme resources must resolve to Color; if either is missing, both fall back to
            // the built-in defaults, so the two colors always come from the same source.
            if (Application.Current.TryFindResource("BarChartStripe.BackgroundColor".NlsNeutral()) is Color backgroundColor &&
                Application.Current.TryFindResource("BarChartStripe.AlternateBackgroundColor".NlsNeutral()) is Color alternateBackgroundColor)
            {
                BackgroundColor = backgroundColor;
                AlternateBackgroundColor = alternateBackgroundColor;
            }
            else
            {
                BackgroundColor = (Color)ColorConverter.ConvertFromString("#e7e7e7".NlsNeutral());
                AlternateBackgroundColor = (Color)ColorConverter.ConvertFromString("#f6f7f9".NlsNeutral());
            }
        }
        #region IDisposable-Implementierung
        private bool DisposedValue = false;
        /// <summary>
        /// The flag makes repeated disposal a no-op; cancellation happens on both paths, whether
        /// called from Dispose or the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!DisposedValue)
            {
                CancellationTokenSource.Cancel();
                CancellationTokenSource.Dispose();
                DisposedValue = true;
            }
        }
        ~DataSeriesCalculation()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}

/*
 * A templated control that also owns an attached Metric property for BindableTextBlock. The
 * property holds a MetricHolder wrapping a Metric. Its change callback moves the mouse handler
 * from the old holder to the new one, so a left click on the text block asks a resolved metric to
 * bring itself into view. When the main model holds exactly one document, the holder swaps an
 * overview metric for the matching metric of that document. A type converter lets a Metric be
 * assigned where a MetricHolder is expected.
 */
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;
using RENVETIX.ElsaTia.UI.Controls.Custom;
using System;


namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views
{
    public class MetricsOverviewView : Control
    {
        public static readonly DependencyProperty MetricProperty;

        static MetricsOverviewView()
        {
            // The change callback casts its target to BindableTextBlock, so the property can be
            // set only on that type, and the cast throws anywhere else.
            MetricProperty = DependencyProperty.RegisterAttached("Metric".NlsNeutral(), typeof(MetricHolder), typeof(MetricsOverviewView),
                new PropertyMetadata(null, MetricChanged));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(MetricsOverviewView), new FrameworkPropertyMetadata(typeof(MetricsOverviewView)));
        }

        private static void MetricChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BindableTextBlock textBlock = (BindableTextBlock)d;

            // Unbinding the old holder first stops it from reacting to clicks on this text block.
            var oldMetric = (MetricHolder)e.OldValue;

            if (oldMetric != null)
            {
                oldMetric.UnbindEvents();
            }

            var newMetric = (MetricHolder)e.NewValue;

            if (newMetric != null)
            {
                newMetric.BindEvents(textBlock);
            }
        }

        public static MetricHolder GetMetric(BindableTextBlock obj)
        {
            Contract.RequiresNotNull(obj, nameof(obj));
            return (MetricHolder)obj.GetValue(MetricProperty);
        }

        public static void SetMetric(BindableTextBlock obj, MetricHolder value)
        {
            Contract.RequiresNotNull(obj, nameof(obj));
            obj.SetValue(MetricProperty, value);
        }

        [TypeConverter(typeof(MetricHolderTypeConverter))]
        public class MetricHolder : IEquatable<MetricHolder>
        {
            public readonly Metric Metric;

            public MetricHolder(Metric metric)
            {
                Metric = metric;
            }

            /// <summary>
            /// Two holders are equal only when they wrap the same metric instance and are bound to
            /// the same text block instance, or when both are unbound.
            /// </summary>
            public bool Equals(MetricHolder? other)
            {
                if (other == null)
                {
                    return false;
                }

                return ReferenceEquals(Metric, other.Metric) && ReferenceEquals(TextBlock, other.TextBlock);
            }

            public override bool Equals(object? obj)
            {
                return Equals(obj as MetricHolder);
            }

            public override int GetHashCode()
            {
                return Metric.GetHashCode() ^ (TextBlock?.GetHashCode() ?? 0);
            }

            private BindableTextBlock? TextBlock;

            /// <summary>
            /// Any earlier text block is released first, so one holder serves at most one text
            /// block at a time.
            /// </summary>
            public void BindEvents(BindableTextBlock textBlock)
            {
                UnbindEvents();

                TextBlock = textBlock;

                if (TextBlock == null)
                {
                    return;
                }

                TextBlock.MouseLeftButtonDown += OnTextBlockMouseLeftButtonDown;
            }

            public void UnbindEvents()
            {
                if (TextBlock == null)
                {
                    return;
                }

                TextBlock.MouseLeftButtonDown -= OnTextBlockMouseLeftButtonDown;
                TextBlock = null;
            }

            /// <summary>
            /// If no metric can be resolved, the click does nothing.
            /// </summary>
            private void OnTextBlockMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
                GetMetric()?.OnBringIntoView();
            }

            private Metric? GetMetric()
            {
                if (Metric == null)
                {
                    return null;
                }

                // With no documents or several documents, the holder's own metric is used
                // unchanged.
                if (Metric.Document.MainModel.Documents.Count != 1)
                {
                    return Metric;
                }

                // With exactly one document, the overview metric is replaced by that document's
                // counterpart. A DocumentRelevanceMetric resolves to the document's
                // RelevanceMetric.
                Document d = Metric.Document.MainModel.Documents[0];

                if (Metric is DocumentRelevanceMetric)
                {
                    return d.RelevanceMetric;
                }

                if (Metric is DocumentAllDomainsMetric)
                {
                    return d.DiversifyingMetric;
                }

                // Any other metric type has no counterpart, so it resolves to null.
                if (!(Metric is SemanticDomainMetric sdMetric))
                {
                    return null;
                }

                // Semantic domains are matched by reference equality of their definitions.
                // Identification and coding metrics map to the matching domain's metric of the
                // same kind. Another subtype, or no matching domain, gives null.
                foreach (SemanticDomain sd in d.SemanticDomains)
                {
                    if (ReferenceEquals(sd.Definition, sdMetric.SemanticDomain.Definition))
                    {
                        if (sdMetric is SemanticDomainIdentificationMetric)
                        {
                            return sd.IdentificationMetric;
                        }
                        else if (sdMetric is SemanticDomainCodingMetric)
                        {
                            return sd.CodingMetric;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }

                return null;
            }
        }

        private class MetricHolderTypeConverter : TypeConverter
        {
            /// <summary>
            /// Converts from any Metric type into a holder and converts back to a Metric, with
            /// anything else passed to the base converter.
            /// </summary>
            public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType)
            {
                return typeof(Metric).IsAssignableFrom(sourceType) || base.CanConvertFrom(context, sourceType);
            }

            public override object? ConvertFrom(ITypeDescriptorContext? context, CultureInfo? culture, object? value)
            {
                // A value that is not a Metric gives null instead of throwing.
                return value is Metric metric ? new MetricHolder(metric) : null;
            }

            public override bool CanConvertTo(ITypeDescriptorContext? context, Type? destinationType)
            {
                return typeof(Metric).IsAssignableFrom(destinationType) || base.CanConvertTo(context, destinationType);
            }

            public override object? ConvertTo(ITypeDescriptorContext? context, CultureInfo? culture, object? value, Type? destinationType)
            {
                if (typeof(Metric).IsAssignableFrom(destinationType) && value is MetricHolder holder)
                {
                    return holder.Metric;
                }

                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }
}

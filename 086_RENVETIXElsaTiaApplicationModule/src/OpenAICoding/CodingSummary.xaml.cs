/*
 * Draws summary bars as proportional fills: each bordered row is clipped to a width matching its
 * item's Count relative to the largest Count in its list. The lists come from the
 * CodingSummaryViewModel set as DataContext, which is asked to refresh its data whenever the
 * control's visibility changes. The Border handlers recompute the clip whenever a bar loads or
 * resizes.
 */
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.UI;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    /// <summary>
    /// Interaction logic for CodingSummary.xaml
    /// </summary>
    public partial class CodingSummary : UserControl
    {
        public CodingSummary()
        {
            InitializeComponent();
        }

        private void CodingSummary_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs on every visibility change, shown or hidden. Without a CodingSummaryViewModel,
            // nothing is refreshed.
            if (DataContext is not CodingSummaryViewModel cm) return;
            cm.SetData();
        }

        private void Border_Loaded(object sender, RoutedEventArgs e)
        {
            SetBorderClip(sender);
        }

        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetBorderClip(sender);
        }

        private void SetBorderClip(object sender)
        {
            if (DataContext is not CodingSummaryViewModel cm) return;

            if (sender is Border border)
            {
                // Before the first layout pass the width is zero, so no clip is made yet.
                if (border.ActualWidth <= 0) return;

                var item = border.DataContext as SummaryItem;
                if (item is null) return;

                var availableWidth = border.ActualWidth - border.Margin.Left - border.Margin.Right;
                double maxValue;
                // The bar named borderCodes scales against the applied-codes list, and any other
                // bar scales against the documents list. A null list gives 0 and leaves the clip
                // unchanged.
                if (border.Name == "borderCodes")
                {
                    maxValue = cm.MostAppliedCodes?.Max(m => m.Count) ?? 0;
                }
                else
                {
                    maxValue = cm.MostCodedDocuments?.Max(m => m.Count) ?? 0;
                }

                if (maxValue > 0)
                {
                    // For example, with 200 available, Count 3 and a largest Count of 6, the clip
                    // is 100 wide. An item with Count 0 gets no new clip.
                    var visibilityWidth = availableWidth * (item.Count / maxValue);
                    if (visibilityWidth > 0)
                    {
                        border.Clip = new RectangleGeometry(new Rect(0, 0, visibilityWidth, border.ActualHeight))
                        { RadiusX = 4, RadiusY = 4 };
                    }
                }
            }
        }
    }
}

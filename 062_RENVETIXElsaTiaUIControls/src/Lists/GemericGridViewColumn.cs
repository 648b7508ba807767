/*
 * Defines a grid view column whose Width can be pinned by SingleColumnWidth. While that value is
 * not NaN, the Width coercion returns it in place of whatever Width was set. Changing
 * SingleColumnWidth forces Width to be coerced again.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls.Lists
{
    public class GemericGridViewColumn : GridViewColumn
    {
        static GemericGridViewColumn()
        {
            SingleColumnWidthProperty = DependencyProperty.Register("SingleColumnWidth", typeof(double), typeof(GemericGridViewColumn), new PropertyMetadata(Double.NaN, SingleColumnWidthChanged));
            WidthProperty.OverrideMetadata(typeof(GemericGridViewColumn), new FrameworkPropertyMetadata(null, OnCoerceWidth));
        }
        private static object OnCoerceWidth(DependencyObject o, object baseValue)
        {
            var view = (GemericGridViewColumn)o;
            // For example, with Width set to 80 and SingleColumnWidth set to 120, the column is
            // 120 wide. Setting SingleColumnWidth back to NaN brings 80 back, because the base
            // value is kept.
            if (!Double.IsNaN(view.SingleColumnWidth))
                return view.SingleColumnWidth;

            return baseValue;

        }
        public static readonly DependencyProperty SingleColumnWidthProperty;
        public double SingleColumnWidth
        {
            get { return (double)GetValue(SingleColumnWidthProperty); }
            set { SetValue(SingleColumnWidthProperty, value); }
        }

        private static void SingleColumnWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = (GemericGridViewColumn)d;
            // Without this call, Width would keep its old coerced value until Width itself
            // changed.
            view.CoerceValue(WidthProperty);
            return;
        }
    }
}

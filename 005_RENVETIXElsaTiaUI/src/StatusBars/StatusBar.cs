/*
 * Adds two attached properties to the Fluent status bar. MergeIndex is a float that StatusBarMerge
 * reads to place merged items before, among or after the existing ones. KeepDataContext is a flag
 * that exempts an item when data contexts are assigned in bulk.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Fluent;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.StatusBars
{
    public class StatusBar : Fluent.StatusBar
    {
        /// <summary>
        /// The default of 0 keeps an item in its relative position during a merge. Negative values
        /// move it to the front and positive values move it to the end.
        /// </summary>
        public static readonly DependencyProperty MergeIndexProperty = DependencyProperty.RegisterAttached("MergeIndex".NlsNeutral(), typeof(float), typeof(StatusBar), new PropertyMetadata(0f));
        public static float GetMergeIndex(DependencyObject obj)
        {
            return (float)obj.GetValue(MergeIndexProperty);
        }

        public static void SetMergeIndex(DependencyObject obj, float value)
        {
            obj.SetValue(MergeIndexProperty, value);
        }

        public static readonly DependencyProperty KeepDataContextProperty = DependencyProperty.RegisterAttached("KeepDataContext".NlsNeutral(), typeof(bool), typeof(StatusBar), new PropertyMetadata(false));
        public static bool GetKeepDataContext(DependencyObject obj)
        {
            return (bool)obj.GetValue(KeepDataContextProperty);
        }

        public static void SetKeepDataContext(DependencyObject obj, bool value)
        {
            obj.SetValue(KeepDataContextProperty, value);
        }

        /// <summary>
        /// Gives the supplied data context to each FrameworkElement in the bar's Items. A null bar
        /// does nothing, items that are not FrameworkElements are skipped, and an item whose
        /// KeepDataContext is true keeps its own DataContext.
        /// </summary>
        public static void SetStatusBarItemsDataContext(System.Windows.Controls.Primitives.StatusBar statusBar, object dataContext)
        {
            if (statusBar == null)
            {
                return;
            }

            foreach (object itemObj in statusBar.Items)
            {
                var item = itemObj as FrameworkElement;
                if (item == null || GetKeepDataContext(item))
                {
                    continue;
                }
                item.DataContext = dataContext;
            }
        }
    }
}

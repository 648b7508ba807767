/*
 * Shared base for diagram info controls that pushes its Value and ValueItem dependency properties
 * into a DiagramPointInfoViewModel. Derived classes assign ViewModel. Until they do, changes are
 * ignored, and they are not replayed afterwards.
 */
using RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.Views
{
    public abstract class DiagramInfo : UserControl
    {
        internal DiagramPointInfoViewModel ViewModel { get; set; }

        /// <summary>
        /// The internal constructor limits subclasses to this assembly.
        /// </summary>
        internal DiagramInfo()
        {
        }

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double), typeof(DiagramInfo), new PropertyMetadata(0.0, ValueChanged));

        private static void ValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DiagramInfo)d).ValueChanged((double)e.OldValue, (double)e.NewValue);
        }

        /// <summary>
        /// The callback fires only on an actual change, so while Value stays at its default of 0.0
        /// the view model keeps whatever value it already has.
        /// </summary>
        private void ValueChanged(double oldValue, double newValue)
        {
            if (ViewModel != null)
                ViewModel.Value = newValue;
        }

        public ValueItem ValueItem
        {
            get { return (ValueItem)GetValue(ValueItemProperty); }
            set { SetValue(ValueItemProperty, value); }
        }

        /// <summary>
        /// This default ValueItem instance is created once, at registration. It is shared by every
        /// DiagramInfo that never sets its own ValueItem.
        /// </summary>
        public static readonly DependencyProperty ValueItemProperty =
            DependencyProperty.Register("ValueItem", typeof(ValueItem), typeof(DiagramInfo), new PropertyMetadata(new ValueItem(), ValueItemChanged));

        private static void ValueItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DiagramInfo)d).ValueItemChanged((ValueItem)e.OldValue, (ValueItem)e.NewValue);
        }

        private void ValueItemChanged(ValueItem oldValue, ValueItem newValue)
        {
            if (ViewModel != null)
                ViewModel.ValueItem = newValue;
        }
    }
}

using System.Windows;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining
{
    /// <summary>
    /// One bindable bar in the chart: a whole-number percentage, a label, a colour and layout
    /// values for the view. The constructor sets only the percentage, label and colour; Height
    /// starts at 0, and Margin and GridMargin start as zero thickness until a caller assigns them.
    /// </summary>
    public class BarViewModel : DependencyObject
    {
        public BarViewModel(int valueInPercent, string label, SolidColorBrush color)
        {
            ValueInPercent = valueInPercent;
            Label = label;
            BarColor = color;
        }
			
        /// <summary>
        /// An int default of 0; nothing here coerces the value, so the range is whatever the caller
        /// passes, for example 0 to 100.
        /// </summary>
        public static readonly DependencyProperty ValueInPercentProperty = DependencyProperty.Register("ValueInPercent", typeof(int), typeof(BarViewModel), new PropertyMetadata(0));
        public int ValueInPercent
        {
            get { return (int)GetValue(ValueInPercentProperty); }
            set { SetValue(ValueInPercentProperty, value); }
        }
        
        /// <summary>
        /// Defaults to 11 characters for every bar unless it is set on that instance; the view
        /// binding decides how the limit is applied to Label.
        /// </summary>
        public static readonly DependencyProperty MaxLabelLengthProperty = DependencyProperty.Register("MaxLabelLength", typeof(int), typeof(BarViewModel), new PropertyMetadata(11));
        public int MaxLabelLength
        {
            get { return (int)GetValue(MaxLabelLengthProperty); }
            set { SetValue(MaxLabelLengthProperty, value); }
        }

        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(BarViewModel), new PropertyMetadata(string.Empty));
        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        /// <summary>
        /// Registered without metadata, so BarColor stays null unless it is set; the constructor
        /// always assigns it from its color argument.
        /// </summary>
        public static readonly DependencyProperty BarColorProperty = DependencyProperty.Register("BarColor", typeof(SolidColorBrush), typeof(BarViewModel));
        public SolidColorBrush BarColor
        {
            get { return (SolidColorBrush)GetValue(BarColorProperty); }
            set { SetValue(BarColorProperty, value); }
        }

        /// <summary>
        /// The default is cast to double because a dependency property's default must match its
        /// registered type exactly, and a boxed int 0 would be rejected.
        /// </summary>
        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(double), typeof(BarViewModel), new PropertyMetadata((double)0));
        public double Height
        {
            get { return (double)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }

        public static readonly DependencyProperty MarginProperty = DependencyProperty.Register("Margin", typeof(Thickness), typeof(BarViewModel));
        public Thickness Margin
        {
            get { return (Thickness)GetValue(MarginProperty); }
            set { SetValue(MarginProperty, value); }
        }

        public static readonly DependencyProperty GridMarginProperty = DependencyProperty.Register("GridMargin", typeof(Thickness), typeof(BarViewModel));
        public Thickness GridMargin
        {
            get { return (Thickness)GetValue(GridMarginProperty); }
            set { SetValue(GridMarginProperty, value); }
        }
    }
}

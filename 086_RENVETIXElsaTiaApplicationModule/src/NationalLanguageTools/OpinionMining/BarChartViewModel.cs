/*
 * Bindable state for a bar chart: an observable list of bars, display strings for the maximum
 * value and the minimum and maximum percentages, and an orientation flag. Every member except
 * MaximumNrOfBars is a dependency property. MaximumNrOfBars is a plain auto-property on a class
 * that raises no change notification, so a bound view only picks up the value it has when the
 * binding is first read.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining
{
    public class BarChartViewModel : DependencyObject
    {
        /// <summary>
        /// The BarCollection registration gives no default, so without this assignment the property
        /// would be null; creating it here also gives each chart its own list.
        /// </summary>
        public BarChartViewModel()
        {
            BarCollection = new ObservableCollection<BarViewModel>();
        }
        
        /// <summary>
        /// Defaults to false, so a new chart uses the normal orientation until a caller inverts it.
        /// </summary>
        public static readonly DependencyProperty OrientationInvertedProperty = DependencyProperty.Register("OrientationInverted", typeof(bool), typeof(BarChartViewModel), new PropertyMetadata(false));
        public bool OrientationInverted
        {
            get { return (bool)GetValue(OrientationInvertedProperty); }
            set { SetValue(OrientationInvertedProperty, value); }
        }

        public int MaximumNrOfBars
        {
            get; set;
        }
        
        /// <summary>
        /// The maximum and both percentage bounds are stored as preformatted strings that start
        /// empty; the view shows them as given and does no number formatting.
        /// </summary>
        public static readonly DependencyProperty MaximalValueProperty = DependencyProperty.Register("MaximalValue", typeof(string), typeof(BarChartViewModel), new PropertyMetadata(string.Empty));
        public string MaximalValue
        {
            get { return (string)GetValue(MaximalValueProperty); }
            set { SetValue(MaximalValueProperty, value); }
        }
        
        public static readonly DependencyProperty MaximalValueInPercentProperty = DependencyProperty.Register("MaximalValueInPercent", typeof(string), typeof(BarChartViewModel), new PropertyMetadata(string.Empty));
        public string MaximalValueInPercent
        {
            get { return (string)GetValue(MaximalValueInPercentProperty); }
            set { SetValue(MaximalValueInPercentProperty, value); }
        }

        public static readonly DependencyProperty MinimumValueInPercentProperty = DependencyProperty.Register("MinimumValueInPercent", typeof(string), typeof(BarChartViewModel), new PropertyMetadata(string.Empty));
        public string MinimumValueInPercent
        {
            get { return (string)GetValue(MinimumValueInPercentProperty); }
            set { SetValue(MinimumValueInPercentProperty, value); }
        }
        
        public static readonly DependencyProperty BarCollectionProperty = DependencyProperty.Register("BarCollection", typeof(ObservableCollection<BarViewModel>), typeof(BarChartViewModel));
        public ObservableCollection<BarViewModel> BarCollection
        {
            get { return (ObservableCollection<BarViewModel>)GetValue(BarCollectionProperty); }
            set { SetValue(BarCollectionProperty, value); }
        }
    }
}

/*
 * Holds the text for the wizard's last page as three bindable string properties. The wizard fills
 * NrOfResults through SetNumberOfResults with the count of code mappings after each Execute, while
 * Result and Summary are set only through their own properties.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.ViewModels
{
    public class SummaryViewModel : ViewModel
    {
        #region Dependencyproperties
        public static readonly DependencyProperty ResultProperty =
        DependencyProperty.Register(
        nameof(Result),
        typeof(string),
        typeof(SummaryViewModel),
        new PropertyMetadata(default));

        public static readonly DependencyProperty SummaryProperty =
        DependencyProperty.Register(
        nameof(Summary),
        typeof(string),
        typeof(SummaryViewModel),
        new PropertyMetadata(default));

        public static readonly DependencyProperty NrOfResultsProperty =
        DependencyProperty.Register(
        nameof(NrOfResults),
        typeof(string),
        typeof(SummaryViewModel),
        new PropertyMetadata(default));


        public string Result
        {
            get { return (string)GetValue(ResultProperty); }
            set { SetValue(ResultProperty, value); }
        }
        public string Summary
        {
            get { return (string)GetValue(SummaryProperty); }
            set { SetValue(SummaryProperty, value); }
        }
        public string NrOfResults
    {
            get { return (string)GetValue(NrOfResultsProperty); }
            set { SetValue(NrOfResultsProperty, value); }
        }
        #endregion
        /// <summary>
        /// Takes the count already formatted as text, so any number formatting happens in the
        /// caller.
        /// </summary>
        public void SetNumberOfResults(string nrOfResults)
        {
            NrOfResults = nrOfResults;
        }
    }
}

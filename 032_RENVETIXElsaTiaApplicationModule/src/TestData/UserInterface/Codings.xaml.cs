using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.UserInterface
{
    /// <summary>
    /// Test data panel for the codings to create.
    /// </summary>
    public partial class Codings
    {
        public Codings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each combo snaps to its nearest offered value.
        /// </summary>
        internal void ReadParameters(DataParameters parameters)
        {
            NumberOfCodings.SetValue(parameters.Codings.NumberOfCodings);
            OnlyNewQuotations.IsChecked = parameters.Codings.OnlyCreatedQuotations;
            OnlyNewCodes.IsChecked = parameters.Codings.OnlyCreatedCodes;
            PercentCommented.SetValue(parameters.Codings.PercentCommented);
        }

        /// <summary>
        /// A combo without a selected int keeps the old field value; an unset check box counts as
        /// false.
        /// </summary>
        internal void WriteParameters(DataParameters parameters)
        {
            NumberOfCodings.StoreValue(ref parameters.Codings.NumberOfCodings);
            parameters.Codings.OnlyCreatedQuotations = OnlyNewQuotations.IsChecked.GetValueOrDefault();
            parameters.Codings.OnlyCreatedCodes = OnlyNewCodes.IsChecked.GetValueOrDefault();
            PercentCommented.StoreValue(ref parameters.Codings.PercentCommented);
        }
    }
}

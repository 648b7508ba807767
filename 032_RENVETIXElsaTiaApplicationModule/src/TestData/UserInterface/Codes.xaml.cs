using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.UserInterface
{
    /// <summary>
    /// Test data panel for the codes to create.
    /// </summary>
    public partial class Codes
    {
        public Codes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each combo snaps to its nearest offered value.
        /// </summary>
        internal void ReadParameters(DataParameters parameters)
        {
            NumberOfCodes.SetValue(parameters.Codes.NumberOfCodes);
            PercentCommented.SetValue(parameters.Codes.PercentCommented);
        }

        /// <summary>
        /// Fields whose combo has no selection keep their previous value.
        /// </summary>
        internal void WriteParameters(DataParameters parameters)
        {
            NumberOfCodes.StoreValue(ref parameters.Codes.NumberOfCodes);
            PercentCommented.StoreValue(ref parameters.Codes.PercentCommented);
        }
    }
}

/*
 * Hosts the networks page, and both parameter methods are empty, so nothing is read from or
 * written to DataParameters.
 */
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.UserInterface
{
    public partial class Networks
    {
        public Networks()
        {
            InitializeComponent();
        }

        internal void ReadParameters(DataParameters parameters)
        {
        }

        internal void WriteParameters(DataParameters parameters)
        {
        }
    }
}

/*
 * Moves the memo settings (memo count, percent commented and mean paragraph count) between
 * DataParameters.Memos and three combo boxes, reading them through SetValue and writing them back
 * through StoreValue.
 */
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.UserInterface
{
    public partial class Memos
    {
        public Memos()
        {
            InitializeComponent();
        }

        internal void ReadParameters(DataParameters parameters)
        {
            NumberOfMemos.SetValue(parameters.Memos.NumberOfMemos);
            PercentCommented.SetValue(parameters.Memos.PercentCommented);
            MeanParagraphCount.SetValue(parameters.Memos.MeanParagraphCount);
        }

        internal void WriteParameters(DataParameters parameters)
        {
            // Each field keeps its old value if its combo box has no int selected.
            NumberOfMemos.StoreValue(ref parameters.Memos.NumberOfMemos);
            PercentCommented.StoreValue(ref parameters.Memos.PercentCommented);
            MeanParagraphCount.StoreValue(ref parameters.Memos.MeanParagraphCount);
        }
    }
}

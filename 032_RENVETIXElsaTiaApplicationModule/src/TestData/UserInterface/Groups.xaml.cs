/*
 * Moves the document, code and memo group settings between a DataParameters object and the form's
 * controls. ReadParameters fills the controls from the parameters, and WriteParameters copies them
 * back. The Helpers extensions handle the numbers: SetValue snaps a stored number to the nearest
 * choice a ComboBox offers, and StoreValue writes the chosen number back only when an int is
 * selected.
 */
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.UserInterface
{
    public partial class Groups
    {
        public Groups()
        {
            InitializeComponent();
        }

        internal void ReadParameters(DataParameters parameters)
        {
            NumberOfDocumentGroups.SetValue(parameters.DocumentGroups.NumberOfGroups);
            MeanDocumentGroupSize.SetValue(parameters.DocumentGroups.NumberOfItems);
            OnlyNewDocuments.IsChecked = parameters.DocumentGroups.OnlyCreatedEntities;
            PercentCommentedDocuments.SetValue(parameters.DocumentGroups.PercentCommented);

            NumberOfCodeGroups.SetValue(parameters.CodeGroups.NumberOfGroups);
            MeanCodeGroupSize.SetValue(parameters.CodeGroups.NumberOfItems);
            OnlyNewCodes.IsChecked = parameters.CodeGroups.OnlyCreatedEntities;
            PercentCommentedCodes.SetValue(parameters.CodeGroups.PercentCommented);

            NumberOfMemoGroups.SetValue(parameters.MemoGroups.NumberOfGroups);
            MeanMemoGroupSize.SetValue(parameters.MemoGroups.NumberOfItems);
            OnlyNewMemos.IsChecked = parameters.MemoGroups.OnlyCreatedEntities;
            PercentCommentedMemos.SetValue(parameters.MemoGroups.PercentCommented);
        }

        internal void WriteParameters(DataParameters parameters)
        {
            NumberOfDocumentGroups.StoreValue(ref parameters.DocumentGroups.NumberOfGroups);
            MeanDocumentGroupSize.StoreValue(ref parameters.DocumentGroups.NumberOfItems);
            // An unset or indeterminate checkbox (null IsChecked) is stored as false.
            parameters.DocumentGroups.OnlyCreatedEntities = OnlyNewDocuments.IsChecked.GetValueOrDefault();
            PercentCommentedDocuments.StoreValue(ref parameters.DocumentGroups.PercentCommented);

            NumberOfCodeGroups.StoreValue(ref parameters.CodeGroups.NumberOfGroups);
            MeanCodeGroupSize.StoreValue(ref parameters.CodeGroups.NumberOfItems);
            parameters.CodeGroups.OnlyCreatedEntities = OnlyNewCodes.IsChecked.GetValueOrDefault();
            PercentCommentedCodes.StoreValue(ref parameters.CodeGroups.PercentCommented);

            NumberOfMemoGroups.StoreValue(ref parameters.MemoGroups.NumberOfGroups);
            MeanMemoGroupSize.StoreValue(ref parameters.MemoGroups.NumberOfItems);
            parameters.MemoGroups.OnlyCreatedEntities = OnlyNewMemos.IsChecked.GetValueOrDefault();
            PercentCommentedMemos.StoreValue(ref parameters.MemoGroups.PercentCommented);
        }
    }

    static class Helpers
    {
        /// <summary>
        /// Chooses the offered int nearest to value by walking sorted neighbours and comparing
        /// value with their midpoint, so a tie goes to the larger item. With items 10, 50, 100 and
        /// value 30, the first midpoint 30 is not above 30, then 30 &lt; 75 selects index 1, the
        /// 50. The index counts positions in the sorted copy, so it matches the ComboBox only when
        /// ItemsSource lists its ints in ascending order.
        /// </summary>
        public static void SetValue(this ComboBox self, int value)
        {
            // Non-int items are dropped, and a null ItemsSource leaves the selection unchanged.
            var items = self.ItemsSource?.OfType<int>().ToArray();
            if (items == null) return;
            System.Array.Sort(items);
            if (items.Length == 0) return;
            if (items.Length == 1)
            {
                self.SelectedIndex = 0;
                return;
            }
            var prev = items[0];
            for (var i = 1; i < items.Length; i++)
            {
                var next = items[i];
                // midpoint of distance between prev and next
                var mid = (double) (prev + next)/2;
                // Dividing as double keeps the half, so items 1 and 2 give a midpoint of 1.5
                // rather than 1.
                if (value < mid)
                {
                    self.SelectedIndex = i - 1;
                    return;

                }
                prev = next;
            }
            // A value at or beyond the last midpoint selects the largest item.
            self.SelectedIndex = items.Length - 1;
        }
        public static void StoreValue(this ComboBox self, ref int value)
        {
            // With nothing selected, or a non-int selected, the target keeps its previous value.
            if (self.SelectedItem is int) value = (int)self.SelectedItem;
        }
    }
}

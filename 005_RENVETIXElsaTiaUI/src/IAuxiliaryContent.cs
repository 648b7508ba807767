/*
 * Contract for the auxiliary item area. It adds items and exposes them as read-only observable
 * collections, split into floating and docked, with docked items further split by upper and lower
 * on the left and right. It can close all items and merge areas, and it reports property changes
 * through INotifyPropertyChanged.
 */
using System.ComponentModel;


namespace RENVETIX.ElsaTia.UI
{
    public interface IAuxiliaryContent : INotifyPropertyChanged
    {
        ProjectUiSession Session { get; }

        ReadOnlyObservableCollection<AuxiliaryItem> Items { get; }
        ReadOnlyObservableCollection<AuxiliaryItem> FloatingItems { get; }
        ReadOnlyObservableCollection<AuxiliaryItem> DockedItems { get; }
        ReadOnlyObservableCollection<AuxiliaryItem> UpperLeftDockedItems { get; }
        ReadOnlyObservableCollection<AuxiliaryItem> LowerLeftDockedItems { get; }
        ReadOnlyObservableCollection<AuxiliaryItem> UpperRightDockedItems { get; }
        ReadOnlyObservableCollection<AuxiliaryItem> LowerRightDockedItems { get; }

        /// <summary>
        /// Each Has flag mirrors a collection above, and bound views see a flag change only if
        /// PropertyChanged is raised for it.
        /// </summary>
        bool HasFloatingItems { get; }
        bool HasDockedItems { get; }
        bool HasLeftDockedItems { get; }
        bool HasUpperLeftDockedItems { get; }
        bool HasLowerLeftDockedItems { get; }
        bool HasRightDockedItems { get; }
        bool HasUpperRightDockedItems { get; }
        bool HasLowerRightDockedItems { get; }

        AuxiliaryItem Add(AddAuxiliaryItemParameters parameters);

        bool CanCloseAllItems();
        void CloseAllItems();

        bool CanMergeArea(ContentArea area);
        void MergeArea(ContentArea area);
    }
}

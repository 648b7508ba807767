/*
 * View model for the information panel of a single chart point, showing up to two entities and a
 * value. Setting FirstEntity or SecondEntity also sets the matching visibility flag and rebuilds
 * its InfoItem through GetInfoItem. The value display lives in ValueItem, which takes its colors
 * from SecondItem in UpdateValueItem and is refreshed whenever SecondEntity or ShowValueColor
 * changes. Value writes through to ValueItem at once, so ValueItem has to exist before Value is
 * set.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels
{
    public class DiagramPointInfoViewModel : ViewModel
    {
        private InfoItem _FirstItem;
        private InfoItem _SecondInfoItem;
        private Entity _FirstEntity;
        private bool _IsFirstEntityVisible;
        private Entity _SecondEntity;
        private bool _IsSecondEntityVisible;
        private bool _ShowValueColor;
        private Color _ValueBackgroundColor;
        private Color _ValueForegroundColor;
        private double _Value;
        private ValueItem _ValueItem;

        public InfoItem FirstItem { get => _FirstItem; set { bool changed = _FirstItem != value; _FirstItem = value; if (changed) { OnPropertyChanged(nameof(FirstItem)); } } }
        public InfoItem SecondItem { get => _SecondInfoItem; set { bool changed = _SecondInfoItem != value; _SecondInfoItem = value; if (changed) { OnPropertyChanged(nameof(SecondItem)); } } }
        internal Entity FirstEntity
        {
            get { return _FirstEntity; }
            set
            {
                bool changed = _FirstEntity != value;
                _FirstEntity = value;
                if (changed)
                {
                    // A null entity hides its row; the visibility is set before the item is built
                    // because it is passed into GetInfoItem.
                    IsFirstEntityVisible = value != null;
                    FirstItem = GetInfoItem(value, IsFirstEntityVisible);
                    OnPropertyChanged(nameof(FirstEntity));
                }
            }
        }
        /// <summary>
        /// Unlike the other setters, this one raises PropertyChanged even when the value is
        /// unchanged.
        /// </summary>
        public bool IsFirstEntityVisible
        {
            get { return _IsFirstEntityVisible; }
            set
            {
                _IsFirstEntityVisible = value;
                OnPropertyChanged(nameof(IsFirstEntityVisible));
            }
        }
        internal Entity SecondEntity
        {
            get { return _SecondEntity; }
            set
            {
                bool changed = _SecondEntity != value;
                _SecondEntity = value;
                if (changed)
                {
                    IsSecondEntityVisible = value != null;
                    SecondItem = GetInfoItem(value, IsSecondEntityVisible);
                    // Without a second item there are no colors to copy, so ValueItem keeps its
                    // previous colors.
                    if (SecondItem != null)
                        UpdateValueItem();
                    OnPropertyChanged(nameof(SecondEntity));
                }
            }
        }
        public bool IsSecondEntityVisible
        {
            get { return _IsSecondEntityVisible; }
            set
            {
                bool changed = _IsSecondEntityVisible != value;
                _IsSecondEntityVisible = value;
                if (changed)
                {
                    OnPropertyChanged(nameof(IsSecondEntityVisible));
                }
            }
        }
        public bool ShowValueColor
        {
            get { return _ShowValueColor; }
            set
            {
                bool changed = _ShowValueColor != value;
                _ShowValueColor = value;
                if (changed)
                {
                    // The second item's text color and the value colors are refreshed together so
                    // both follow the new setting.
                    if (SecondItem != null)
                    {
                        SecondItem.UpdateTextColor();
                        UpdateValueItem();
                    }
                    OnPropertyChanged(nameof(ShowValueColor));
                }
            }
        }
        /// <summary>
        /// These two properties are independent of ValueItem; UpdateValueItem writes colors only to
        /// ValueItem.
        /// </summary>
        public Color ValueBackgroundColor
        {
            get { return _ValueBackgroundColor; }
            set
            {
                bool changed = _ValueBackgroundColor != value;
                _ValueBackgroundColor = value;
                if (changed)
                {
                    OnPropertyChanged(nameof(ValueBackgroundColor));
                }
            }
        }
        public Color ValueForegroundColor
        {
            get { return _ValueForegroundColor; }
            set
            {
                bool changed = _ValueForegroundColor != value;
                _ValueForegroundColor = value;
                if (changed)
                {
                    OnPropertyChanged(nameof(ValueForegroundColor));
                }
            }
        }
        public double Value
        {
            get { return _Value; }
            set
            {
                bool changed = _Value != value;
                _Value = value;
                if (changed)
                {
                    // Relies on ValueItem being non-null, which the constructor ensures.
                    ValueItem.Value = value;
                    OnPropertyChanged(nameof(Value));
                }
            }
        }
        public ValueItem ValueItem
        {
            get { return _ValueItem; }
            set
            {
                bool changed = _ValueItem != value;
                _ValueItem = value;
                if (changed)
                {
                    OnPropertyChanged(nameof(ValueItem));
                }
            }
        }
        public DiagramPointInfoViewModel()
        {
            // Both entity rows start visible, and ValueItem is created here so that Value can be
            // set at any time.
            ShowValueColor = false;
            IsFirstEntityVisible = true;
            IsSecondEntityVisible = true;
            ValueItem = new ValueItem();
        }

        /// <summary>
        /// Precondition: SecondItem is non-null, which both callers check first; it copies colors
        /// and the color flags from SecondItem and re-applies the current Value.
        /// </summary>
        void UpdateValueItem()
        {
            ValueItem.ValueForegroundColor = SecondItem.TextColor;
            ValueItem.ValueBackgroundColor = SecondItem.Color;
            ValueItem.ShowValueColor = ShowValueColor;
            ValueItem.HasOwnColor = SecondItem.HasOwnColor;
            ValueItem.Value = Value;
        }
    }
}

using System;
using System.ComponentModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal
{
    /// <summary>
    /// A generic representation for Code - Category - pairs and standalone items
    /// </summary>
    public class ReviewCodeItem : INotifyPropertyChanged, IHierarchicalItem, IEntityViewModel, ICheckableItem
    {
        private IHierarchicalItem _Parent;
        private int _Level;
        private bool _HasChildren;
        private bool _IsExpanded;
        private HierarchicalItemVisibility _Visibility;
        private bool _IsChecked;
        private bool DontTrigger;

        public string Name { get; }
        public string Category { get; }
        public string CategoryValue { get; }
        public int Grounded { get; }
        public ReviewCodeItem ParentReviewCodeItem { get; }

        /// <summary>
        /// A null or empty Name marks the item as a category node and selects the category icon.
        /// </summary>
        public string IconPath => String.IsNullOrEmpty(Name) ? "UI/Entities/CodeCategory" : "UI/Entities/Code";
        /// <summary>
        /// Order matters: an empty Name shows Category, an empty Category shows Name, and only when
        /// both are set is the combined CategoryValue shown.
        /// </summary>
        public string DisplayName => String.IsNullOrEmpty(Name) ? Category : String.IsNullOrEmpty(Category) ? Name : CategoryValue;
        /// <summary>
        /// Unlike DisplayName it never uses CategoryValue, so filtering matches the bare code or
        /// category name.
        /// </summary>
        public string FilterDisplayName => String.IsNullOrEmpty(Name) ? Category : Name;

        /// <summary>
        /// Runs the four-argument constructor first, then adds the category value and parent; items
        /// built by the shorter constructor have a null parent and CategoryValue.
        /// </summary>
        public ReviewCodeItem(string name, string category, string categoryValue, ReviewCodeItem parent, int grounded, bool isChecked) : this(name, category, grounded, isChecked)
        {
            CategoryValue = categoryValue;
            ParentReviewCodeItem = parent;
        }


        /// <summary>
        /// Items start enabled; only an explicit IsEnabled assignment disables them.
        /// </summary>
        private bool _IsEnabled = true;

        public ReviewCodeItem(string name, string category, int grounded, bool isChecked)
        {
            Name = name;
            Category = category;
            Grounded = grounded;
            IsChecked = isChecked;
        }

        #region Implementation of IHierarchicalItem

        IHierarchicalItem IHierarchicalItem.Parent => _Parent;

        int IHierarchicalItem.Level {
            get => _Level;
            set { var isChanged = _Level != value;
                _Level = value;
                if (isChanged) OnPropertyChanged(nameof(IHierarchicalItem.Level));
            }
        }

        bool IHierarchicalItem.HasChildren
        {
            get => _HasChildren;
            set
            {
                var isChanged = _HasChildren != value;
                _HasChildren = value;
                if (isChanged)
                    OnPropertyChanged(nameof(IHierarchicalItem.HasChildren));
            }
        }

        bool IHierarchicalItem.IsExpanded
        {
            get
            {
                return _IsExpanded;
            }
            set
            {
                if (_IsExpanded == value)
                    return;
                _IsExpanded = value;
                OnPropertyChanged(nameof(IHierarchicalItem.IsExpanded));
            }
        }

        HierarchicalItemVisibility IHierarchicalItem.Visibility {
            get => _Visibility;

            set {
                var isChanged = _Visibility != value;
                _Visibility = value;
                if (isChanged)
                    OnPropertyChanged(nameof(IHierarchicalItem.Visibility));
            }
        }

        /// <summary>
        /// The parent comes from ResolveParentOverride, and the notification fires only when that
        /// result is a different reference from the stored parent.
        /// </summary>
        void IHierarchicalItem.ResolveParent(Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
        {
            var parentOverride = ResolveParentOverride(resolver);
            if (parentOverride == _Parent)
                return;
            _Parent = parentOverride;
            OnPropertyChanged(nameof (IHierarchicalItem.Parent));
        }

        /// <summary>
        /// The base version ignores the resolver and returns the constructor's parent; subclasses
        /// can override it to use the resolver instead.
        /// </summary>
        protected virtual IHierarchicalItem ResolveParentOverride(
            Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
        {
            return ParentReviewCodeItem;
        }

        /// <summary>
        /// Never a folder, even for category nodes that have children.
        /// </summary>
        bool IHierarchicalItem.IsFolder => false;

        #endregion

        #region Implementation of ICheckableItem

        public bool IsChecked {
            get => _IsChecked;
            set {
                var isChanged = _IsChecked != value;
                _IsChecked = value;
                if (isChanged)
                {
                    if (DontTrigger)
                    {
                        DontTrigger = false;
                    }
                    OnPropertyChanged(nameof(ICheckableItem.IsChecked));
                }
            }
        }

        public bool IsEnabled {
            get => _IsEnabled;
            set {
                var isChanged = _IsEnabled!=value;
                _IsEnabled = value;
                if (isChanged)
                    OnPropertyChanged(nameof (IsEnabled));
            }
        }

        /// <summary>
        /// Not backed by a model entity, so consumers of IEntityViewModel receive null here.
        /// </summary>
        Entity IEntityViewModel.Entity => null;

        /// <summary>
        /// Returns early when the value is unchanged, so DontTrigger is set only when the IsChecked
        /// setter will change the value and clear the flag.
        /// </summary>
        public void SetChecked(bool checkValue)
        {
            if (checkValue == IsChecked) return;
            DontTrigger = true;
            IsChecked = checkValue;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #endregion
    }
}

/*
 * Tree-node view model for the Evernote import tree, with lazy loading and tri-state checkboxes.
 * Each new node starts with a shared placeholder child, so the tree can show an expander. The
 * first expand or check replaces that placeholder by calling LoadChildren, which subclasses
 * override to add real nodes. Checking a node pushes the value down to every loaded child, and
 * then the parent recomputes its own state from its children. As a result, ancestors end up true,
 * false, or null for a mixed set. Changes are announced through INotifyPropertyChanged for WPF
 * binding.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter
{
    public class EvernoteImportTreeViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared placeholder whose identity, not its content, marks a node whose children are not
        /// loaded yet.
        /// </summary>
        internal static readonly EvernoteImportTreeViewModel DummyChild = new EvernoteImportTreeViewModel();

        private readonly ObservableCollection<EvernoteImportTreeViewModel> _children;

        private readonly EvernoteImportTreeViewModel _parent;

        private bool _IsExpanded;

        private bool _IsSelected;

        private bool? _IsChecked;

        /// <summary>
        /// Name shows the loading text until a subclass sets it. The placeholder makes HasItems
        /// true before anything is loaded.
        /// </summary>
        public EvernoteImportTreeViewModel()
        {
            Name = UiStrings.EvernoteImportTreeViewModel__Loading;
            _children = new ObservableCollection<EvernoteImportTreeViewModel>();
            Children.Add(DummyChild);
            _IsChecked = false;
        }

        /// <summary>
        /// Nodes built here report expand and check changes upward to parent. Nodes built with the
        /// parameterless constructor are roots.
        /// </summary>
        public EvernoteImportTreeViewModel(EvernoteImportTreeViewModel parent) : this()
        {
            _parent = parent;
        }

        public string Name { get; internal set; }

        public virtual ObservableCollection<EvernoteImportTreeViewModel> Children
        {
            get
            {
                return _children;
            }
        }

        public EvernoteImportTreeViewModel Parent
        {
            get { return _parent; }
        }

        public bool IsExpanded
        {
            get
            {
                return _IsExpanded;
            }
            set
            {
                if (value != _IsExpanded)
                {
                    _IsExpanded = value;
                    // Expanding walks up the parent chain, so every ancestor of an expanded node
                    // is expanded too.
                    if (_IsExpanded && _parent != null)
                    {
                        _parent.IsExpanded = true;
                    }

                    // This runs on any change while the placeholder is still present, so the first
                    // toggle loads the children once and later toggles do not.
                    if (HasDummyChild())
                    {
                        RemoveDummyChild();
                        LoadChildren();
                    }
                    OnPropertyChanged("IsExpanded");
                }
            }
        }

        public bool IsSelected
        {
            get
            {
                return _IsSelected;
            }
            set
            {
                if (value != _IsSelected)
                {
                    _IsSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        public bool? IsChecked
        {
            get { return _IsChecked; }
            // The bound setter turns null into false, so a user can only set true or false. The
            // mixed (null) state arises only through VerifyCheckState.
            set { SetIsChecked(value ?? false, true, true); }
        }

        private void SetIsChecked(bool? value, bool updateChildren, bool updateParent)
        {
            if (value == _IsChecked)
            {
                return;
            }

            _IsChecked = value;

            // Children are loaded first, so checking an unexpanded node still reaches its real
            // children. They are updated with updateParent false, so the parent is recomputed once
            // below rather than once per child. A null value is not pushed down.
            if (updateChildren && _IsChecked.HasValue)
            {
                if (HasDummyChild())
                {
                    RemoveDummyChild();
                    LoadChildren();
                }
                foreach (EvernoteImportTreeViewModel child in Children)
                    child.SetIsChecked(_IsChecked, true, false);
            }

            if (updateParent && _parent != null)
            {
                _parent.VerifyCheckState();
            }

            OnPropertyChanged("IsChecked");
        }

        /// <summary>
        /// Collapses the children's states into one value: if all are equal it gives that value,
        /// and any difference gives null. For example, children true, true, false yield null, and
        /// no children also yields null. The node then updates itself without touching its children
        /// and continues upward.
        /// </summary>
        private void VerifyCheckState()
        {
            bool? state = default(bool?);
            for (int i = 0; i < Children.Count; ++i)
            {
                bool? current = Children[i].IsChecked;
                if (0 == i)
                {
                    state = current;
                }
                else if (state != current)
                {
                    state = default(bool?);
                    break;
                }
            }
            SetIsChecked(state, false, true);
        }

        public virtual bool HasItems
        {
            get
            {
                return Children.Count > 0;
            }
        }

        internal void RemoveDummyChild()
        {
            if (HasDummyChild())
                Children.Remove(DummyChild);
        }

        internal bool HasDummyChild()
        {
            // Only a lone placeholder counts, so once real children exist this is false.
            return Children.Count == 1 && Children[0] == DummyChild;
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion INotifyPropertyChanged Members

        /// <summary>
        /// The base adds nothing, so a node without an override ends up empty once its placeholder
        /// is removed.
        /// </summary>
        public virtual void LoadChildren()
        {
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
    /// <summary>
    /// The untyped base of the browsers: the lists of documents, codes, memos, networks and
    /// quotations that open in the auxiliary area. It holds the session, the list control the
    /// browser shows, the filter of that list, the selected entity and the empty state.
    /// </summary>
    public abstract class Browser : UserControl, INotifyPropertyChanged
    {
        public static readonly DependencyProperty ItemsListProperty = DependencyProperty.Register(
            "ItemsList", typeof(GenericListView), typeof(Browser),
            new PropertyMetadata(null, ItemsListChanged));

        private Entity _SelectedEntity;
        private FilterViewModel _AdvancedFilterModel;
        private string _NoContentText;
        private bool _IsEmptyStateVisible;

        protected Browser()
        {
            SetNoContetntText();
        }

        protected Browser(ProjectUiSession session) : this()
        {
            Session = session;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Properties

        public ProjectUiSession Session { get; protected set; }

        /// <summary>
        /// The list control that shows the browser's items.
        /// </summary>
        public GenericListView ItemsList
        {
            get => (GenericListView)GetValue(ItemsListProperty);
            set => SetValue(ItemsListProperty, value);
        }

        private static void ItemsListChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Browser)d).ItemsListChanged((GenericListView)e.OldValue, (GenericListView)e.NewValue);
        }

        /// <summary>
        /// The entity of the single selected item, or null.
        /// </summary>
        public Entity SelectedEntity
        {
            get => _SelectedEntity;
            set
            {
                if (_SelectedEntity == value)
                    return;
                _SelectedEntity = value;
                OnPropertyChanged(nameof(SelectedEntity));
            }
        }

        /// <summary>
        /// The filter of the browser's list: the search box and the project's global filters.
        /// </summary>
        public FilterViewModel AdvancedFilterModel
        {
            get => _AdvancedFilterModel;
            set
            {
                if (_AdvancedFilterModel == value)
                    return;
                _AdvancedFilterModel = value;
                OnPropertyChanged(nameof(AdvancedFilterModel));
            }
        }

        /// <summary>
        /// The hint shown where the comment of the selected item goes while nothing is selected.
        /// </summary>
        public string NoContentText
        {
            get => _NoContentText;
            set
            {
                if (_NoContentText == value)
                    return;
                _NoContentText = value;
                OnPropertyChanged(nameof(NoContentText));
            }
        }

        /// <summary>
        /// The project's collection that the browser lists; CheckEmptyStates reads it.
        /// </summary>
        public IEnumerable CachedEntities { get; set; }

        /// <summary>
        /// True while the project holds none of the entities that the browser lists.
        /// </summary>
        public bool IsEmptyStateVisible
        {
            get => _IsEmptyStateVisible;
            private set
            {
                if (_IsEmptyStateVisible == value)
                    return;
                _IsEmptyStateVisible = value;
                OnPropertyChanged(nameof(IsEmptyStateVisible));
            }
        }

        protected abstract bool HasSelectedItem { get; }

        protected abstract bool HasSelectedItems { get; }

        protected abstract bool HasSingleSelectedItem { get; }

        #endregion

        #region Methods

        protected virtual void SetNoContetntText()
        {
        }

        protected abstract void ItemsListChanged(GenericListView oldList, GenericListView newList);

        protected abstract Entity GetSelectedEntity();

        /// <summary>
        /// Detaches the browser from the project's events when its item closes; browsers that
        /// listen to the project override it.
        /// </summary>
        internal virtual void UnregisterEvents()
        {
        }

        protected abstract IReadOnlyCollection<Entity> GetSelectedEntities();

        /// <summary>
        /// Shows the empty state when the listed collection holds nothing.
        /// </summary>
        protected void CheckEmptyStates()
        {
            IsEmptyStateVisible = CachedEntities == null || !CachedEntities.Cast<object>().Any();
        }

        /// <summary>
        /// On Loaded, subscribes <paramref name="handler"/> once to the project's collection,
        /// lists that collection and checks the empty state; on Unloaded, unsubscribes it. The
        /// collection is read anew on each event.
        /// </summary>
        protected void TrackCollectionWhileLoaded<TCollection>(Func<TCollection> collection, NotifyCollectionChangedEventHandler handler)
            where TCollection : IEnumerable, INotifyCollectionChanged
        {
            Loaded += (s, args) =>
            {
                collection().CollectionChanged -= handler;
                collection().CollectionChanged += handler;
                CachedEntities = collection();
                CheckEmptyStates();
            };
            Unloaded += (s, args) => collection().CollectionChanged -= handler;
        }

        /// <summary>
        /// Delete and F2 act on the selected entities, as in the explorer tree.
        /// </summary>
        public void SetupKeyBindings()
        {
            InputBindings.Add(new KeyBinding(new RelayCommand(
                () => CommonCommands.DeleteEntities(Session, Session.MainWindow.UiService, GetSelectedEntities().ToList()),
                () => HasSelectedItems), Key.Delete, ModifierKeys.None));
            InputBindings.Add(new KeyBinding(new RelayCommand(
                () => CommonCommands.RenameEntity(Session, Session.MainWindow.UiService, GetSelectedEntity()),
                () => HasSingleSelectedItem), Key.F2, ModifierKeys.None));
        }

        /// <summary>
        /// Moves the items binding (path on this browser) from the old list to the new one, so
        /// that only one list shows the collection at a time.
        /// </summary>
        protected void RebindUniqueCollectionSource(string path, GenericListView oldList, GenericListView newList)
        {
            if (oldList != null)
                BindingOperations.ClearBinding(oldList, ItemsControl.ItemsSourceProperty);

            newList?.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(path) { Source = this });
        }

        #endregion

        #region Helpers

        /// <summary>
        /// True when the two selections differ in length or in any item, in order.
        /// </summary>
        protected static bool HasArrayChanged(object[] oldArray, object[] newArray)
        {
            if (ReferenceEquals(oldArray, newArray))
                return false;
            if (oldArray == null || newArray == null)
                return true;
            return !oldArray.SequenceEqual(newArray);
        }

        /// <summary>
        /// A null selection is stored as an empty one.
        /// </summary>
        protected static object CoerceArray(object baseValue)
        {
            return baseValue ?? Array.Empty<object>();
        }

        /// <summary>
        /// Makes the list select exactly the given items.
        /// </summary>
        protected static void SetSelection(GenericListView list, object[] items)
        {
            if (list == null)
                return;

            items ??= Array.Empty<object>();
            if (list.SelectionMode == SelectionMode.Single)
            {
                list.SelectedItem = items.FirstOrDefault();
                return;
            }

            list.SelectedItems.Clear();
            foreach (var item in items)
                list.SelectedItems.Add(item);
        }

        /// <summary>
        /// Binds the target property to the path on the source, replacing the binding it had; a
        /// null source leaves the property unbound. The owner names the browser the binding
        /// belongs to and does not change the binding.
        /// </summary>
        protected static void Rebind(object source, string path, object owner, DependencyObject target, DependencyProperty property, BindingMode mode)
        {
            BindingOperations.ClearBinding(target, property);

            if (source != null)
                BindingOperations.SetBinding(target, property, new Binding(path) { Source = source, Mode = mode });
        }

        #endregion
    }
}

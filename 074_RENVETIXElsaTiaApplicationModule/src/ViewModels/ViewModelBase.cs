/*
 * Base for the query editor view models. It is a dependency object holding three empty-state
 * visibility flags. Changes to any dependency property are also raised through PropertyChanged,
 * and CollectionChanged is always raised as a Reset. It also provides helpers that bind its own
 * properties one-way to other objects, plus empty drag-and-drop hooks for subclasses.
 */
using System.Windows;
using System.Windows.Data;
using System.Collections.Specialized;
using System.ComponentModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
    public class ViewModelBase : DependencyObject, INotifyPropertyChanged, INotifyCollectionChanged
    {
        #region Properties

        public bool IsCodeEmptyStateVisible
        {
            get => (bool)GetValue(IsCodeEmptyStateVisibleProperty);
            set => SetValue(IsCodeEmptyStateVisibleProperty, value);
        }

        public bool IsCodeGroupsEmptyStateVisible
        {
            get => (bool)GetValue(IsCodeGroupsEmptyStateVisibleProperty);
            set => SetValue(IsCodeGroupsEmptyStateVisibleProperty, value);
        }

        public bool IsEmptyStatesControlVisible
        {
            get => (bool)GetValue(IsEmptyStatesControlVisibleProperty);
            set => SetValue(IsEmptyStatesControlVisibleProperty, value);
        }

        #endregion

        #region Fields

        public static readonly DependencyProperty IsCodeEmptyStateVisibleProperty = DependencyProperty.Register("IsCodeEmptyStateVisible",
            typeof(bool),
            typeof(ViewModelBase),
            new PropertyMetadata(null));

        public static readonly DependencyProperty IsCodeGroupsEmptyStateVisibleProperty = DependencyProperty.Register("IsCodeGroupsEmptyStateVisible",
            typeof(bool),
            typeof(ViewModelBase),
            new PropertyMetadata(null));

        /// <summary>
        /// Of the three flags, only this one is given an explicit bool default, false.
        /// </summary>
        public static readonly DependencyProperty IsEmptyStatesControlVisibleProperty = DependencyProperty.Register("IsEmptyStatesControlVisible",
            typeof(bool),
            typeof(ViewModelBase),
            new PropertyMetadata(false));

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Every dependency property change is forwarded as PropertyChanged under the property's
        /// registered name. Listeners using INotifyPropertyChanged therefore see these changes as
        /// well, e.g. setting IsEmptyStatesControlVisible raises
        /// PropertyChanged("IsEmptyStatesControlVisible").
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }

        #endregion

        #region INotifyCollectionChanged Members

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        /// <summary>
        /// Whatever name is passed, subscribers get a Reset, so they must re-read the whole
        /// collection rather than apply an incremental change.
        /// </summary>
        protected void OnCollectionPropertyChanged(string propertyName)
        {
            var handler = CollectionChanged;
            handler?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        #endregion

        /// <summary>
        /// Removes whatever binding targets the given property on this object, leaving its current
        /// local value in effect.
        /// </summary>
        protected void Unbind(object source, DependencyProperty property)
        {
            BindingOperations.ClearBinding(this, property);
        }

        /// <summary>
        /// Creates a one-way binding from the path on source into the given property of this
        /// object. Source changes flow in, and writes to the property do not flow back. The binding
        /// is returned so callers can inspect it.
        /// </summary>
        protected Binding Bind(object source, string path, DependencyProperty property)
        {
            var binding = new Binding(path) {Mode = BindingMode.OneWay, Source = source};
            BindingOperations.SetBinding(this, property, binding);
            return binding;
        }

        protected Binding Bind(object source, DependencyProperty property)
        {
            // With no path, the property receives the source object itself rather than a member of
            // it.
            var binding = new Binding { Mode = BindingMode.OneWay, Source = source };
            BindingOperations.SetBinding(this, property, binding);
            return binding;
        }

        protected Binding Bind(object source, string path, DependencyProperty property, IValueConverter converter)
        {
            // The converter turns the source value into the property's type on each update, e.g. a
            // count into a bool flag.
            var binding = new Binding(path){Mode = BindingMode.OneWay, Source = source, Converter = converter};
            BindingOperations.SetBinding(this, property, binding);
            return binding;
        }

        /// <summary>
        /// The drag-and-drop hooks are empty by default; subclasses override only the ones they
        /// need.
        /// </summary>
        internal virtual void OnDragOver(DragEventArgs e)
        {
        }

        internal virtual void OnDragEnter(DragEventArgs e)
        {
        }

        internal virtual void OnDrop(DragEventArgs e)
        {
        }
    }
}

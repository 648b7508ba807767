/*
 * Abstract WPF user control that forwards its Title and Items dependency properties into the
 * EntityDistributionViewModel held in the ViewModel field, which derived charts assign. Items
 * changes are queued on the dispatcher at background priority. An earlier update that is still
 * pending is aborted first, so the view model receives only the latest collection. ResetFilter and
 * InstallFilter pass straight through to the view model. A bubbling routed event lets derived
 * charts report a double-clicked entity and its quotations through the nested event-args type.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.Views
{
    public abstract class ChartControlBase : UserControl
    {
        /// <summary>
        /// Bubbling lets a parent element handle double-clicks from any derived chart. Handlers get
        /// plain RoutedEventArgs and must cast to EntityDoubleClickedEventArgs to read the entity
        /// and quotations.
        /// </summary>
        public static readonly RoutedEvent EntityDoubleClickedEvent = EventManager.RegisterRoutedEvent(
            "EntityDoubleClickedEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ChartControlBase));

        public event RoutedEventHandler EntityDoubleClicked
        {
            add { AddHandler(EntityDoubleClickedEvent, value); }
            remove { RemoveHandler(EntityDoubleClickedEvent, value); }
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            nameof(Title), typeof(string), typeof(ChartControlBase), new PropertyMetadata(default(string), TitleChanged));

        private static void TitleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ChartControlBase)d).TitleChanged((string)e.OldValue, (string)e.NewValue);
        }

        /// <summary>
        /// A Title set while ViewModel is still null is dropped and not replayed later. Only
        /// changes made after the view model is assigned reach it.
        /// </summary>
        private void TitleChanged(string oldValue, string newValue)
        {
            if (ViewModel != null)
                ViewModel.Title = newValue;
        }

        public IReadOnlyCollection<Entity> Items
        {
            get => (IReadOnlyCollection<Entity>)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register(
            nameof(Items), typeof(IReadOnlyCollection<Entity>), typeof(ChartControlBase), new PropertyMetadata(default(string), ItemsChanged));

        private static void ItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ChartControlBase)d).ItemsChanged((IReadOnlyCollection<Entity>)e.OldValue, (IReadOnlyCollection<Entity>)e.NewValue);
        }

        /// <summary>
        /// Derived classes must assign this before Items, ResetFilter or InstallFilter are used,
        /// because those paths read it without a null check.
        /// </summary>
        internal EntityDistributionViewModel ViewModel;
        /// <summary>
        /// Holds the last queued Items update, so that a newer Items value can cancel it while it
        /// is still pending.
        /// </summary>
        private DispatcherOperation CurrentOperation;

        /// <summary>
        /// Example: if Items is set to A and then to B before the dispatcher reaches background
        /// work, A's operation is aborted and the view model receives only B. An operation that has
        /// already run, or is running, is left alone.
        /// </summary>
        private void ItemsChanged(IReadOnlyCollection<Entity> oldValue, IReadOnlyCollection<Entity> newValue)
        {
            if (CurrentOperation?.Status == DispatcherOperationStatus.Pending)
                CurrentOperation.Abort();

            // HACK: Asynchronous invocation is required because of DevExpress TranslatingCollectionBase cannot handle duplicate values in the source collection!
            CurrentOperation = Dispatcher.InvokeAsync(() => ViewModel.Sources = newValue, DispatcherPriority.Background);
        }

        public void ResetFilter()
        {
            ViewModel.ResetFilter();
        }

        public void InstallFilter(Predicate<object> filter)
        {
            ViewModel.InstallFilter(filter);
        }

        /// <summary>
        /// Derived charts decide here whether the X-axis scroll bar is shown. They call it after
        /// the visible argument range is recalculated.
        /// </summary>
        protected abstract void UpdateScrollBarVisibility();

        public class EntityDoubleClickedEventArgs : RoutedEventArgs
        {
            public Entity Entity { get; private set; }
            public IReadOnlyCollection<Quotation> Quotations { get; private set; }

            public EntityDoubleClickedEventArgs(RoutedEvent routedEvent, Entity entity, IReadOnlyCollection<Quotation> quotations)
                : base(routedEvent)
            {
                Entity = entity;
                Quotations = quotations;
            }

            /// <summary>
            /// Passes an empty array, so Quotations is never null when the caller gives no
            /// quotations.
            /// </summary>
            public EntityDoubleClickedEventArgs(RoutedEvent routedEvent, Entity entity)
                : this(routedEvent, entity, Array.Empty<Quotation>())
            {
            }
        }
    }
}

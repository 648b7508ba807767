/*
 * Point-info control that shows a header entity, an optional second entity and a value. It writes
 * each one into a DiagramPointInfoViewModel and then copies the view model's items into named
 * presenters, toggling their borders. Setting HeaderEntity fills the first presenter and, while no
 * second entity is known, collapses the second-entity border and the value presenter. Setting
 * Entity afterwards shows both again. ShowValueColor is only forwarded. The view model comes from
 * PART_Border's data context.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.Views
{
    public partial class DiagramPointInfo : DiagramInfo
    {
        public Entity Entity
        {
            get => (Entity)GetValue(EntityProperty);
            set => SetValue(EntityProperty, value);
        }

        public static readonly DependencyProperty EntityProperty =
            DependencyProperty.Register(nameof(Entity), typeof(Entity), typeof(DiagramPointInfo),
                new PropertyMetadata(default(Entity), EntityChanged));

        private static void EntityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DiagramPointInfo)d).EntityChanged((Entity)e.OldValue, (Entity)e.NewValue);
        }

        /// <summary>
        /// SecondEntity is assigned before SecondItem and ValueItem are read, so the presenters
        /// read the view model only after it has the new entity.
        /// </summary>
        private void EntityChanged(Entity oldValue, Entity newValue)
        {
            if (ViewModel != null)
            {
                ViewModel.SecondEntity = newValue;
                PART_SecondItemPresenter.Content = ViewModel.SecondItem;
                PART_SecondItemBorder.Visibility = Visibility.Visible;

                PART_ValuePresenter.Content = ViewModel.ValueItem;
                PART_ValuePresenter.Visibility = Visibility.Visible;
            }
        }

        public Entity HeaderEntity
        {
            get => (Entity)GetValue(HeaderEntityProperty);
            set => SetValue(HeaderEntityProperty, value);
        }

        public static readonly DependencyProperty HeaderEntityProperty =
            DependencyProperty.Register(nameof(HeaderEntity), typeof(Entity), typeof(DiagramPointInfo),
                new PropertyMetadata(default(Entity), HeaderEntityChanged));

        private static void HeaderEntityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DiagramPointInfo)d).HeaderEntityChanged((Entity)e.OldValue, (Entity)e.NewValue);
        }

        /// <summary>
        /// The order of assignment matters. Setting HeaderEntity while SecondEntity is null
        /// collapses the second border and the value presenter, and a later Entity change shows
        /// them again. If Entity was set first, this handler leaves them visible.
        /// </summary>
        private void HeaderEntityChanged(Entity oldValue, Entity newValue)
        {
            if (ViewModel != null)
            {
                ViewModel.FirstEntity = newValue;
                PART_FirstItemPresenter.Content = ViewModel.FirstItem;
                PART_FirstItemBorder.Visibility = Visibility.Visible;

                // Example: with only a header entity set, the control shows a single item with no
                // value. The flag and the collapsed elements keep the view model and the visual
                // tree in agreement.
                if (ViewModel.SecondEntity == null)
                {
                    ViewModel.IsSecondEntityVisible = false;
                    PART_SecondItemBorder.Visibility = Visibility.Collapsed;
                    PART_ValuePresenter.Visibility = Visibility.Collapsed;
                }
            }
        }

        public bool ShowValueColor
        {
            get => (bool)GetValue(ShowValueColorProperty);
            set => SetValue(ShowValueColorProperty, value);
        }

        public static readonly DependencyProperty ShowValueColorProperty =
            DependencyProperty.Register(nameof(ShowValueColor), typeof(bool), typeof(DiagramPointInfo), new PropertyMetadata(default(bool),
                ShowValueColorChanged));

        private static void ShowValueColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DiagramPointInfo)d).ShowValueColorChanged((bool)e.OldValue, (bool)e.NewValue);
        }

        /// <summary>
        /// Like the other handlers, this has no effect until ViewModel is assigned.
        /// </summary>
        private void ShowValueColorChanged(bool oldValue, bool newValue)
        {
            if (ViewModel != null)
                ViewModel.ShowValueColor = newValue;
        }

        /// <summary>
        /// ViewModel is taken here, so values set in markup reach the change handlers.
        /// OnTemplateChanged takes it again.
        /// </summary>
        public DiagramPointInfo()
        {
            InitializeComponent();
            ViewModel = (DiagramPointInfoViewModel)PART_Border.DataContext;
        }

        /// <summary>
        /// Re-reads PART_Border's data context after the template is replaced, so later property
        /// changes go to whatever view model it holds then. Values already set are not pushed
        /// again.
        /// </summary>
        protected override void OnTemplateChanged(ControlTemplate oldTemplate, ControlTemplate newTemplate)
        {
            base.OnTemplateChanged(oldTemplate, newTemplate);
            ViewModel = (DiagramPointInfoViewModel)PART_Border.DataContext;
        }
    }
}

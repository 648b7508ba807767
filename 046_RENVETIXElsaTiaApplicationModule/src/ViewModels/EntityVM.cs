/*
 * Wraps a model entity as a checkable list item whose IsChecked and IsEnabled are WPF dependency
 * properties. Changes to IsChecked are reported to the callback given at construction, except
 * those made through SetChecked, which a one-shot flag suppresses.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public class EntityVM : DependencyObject, ICheckableItem
    {
        public Entity Entity;
        /// <summary>
        /// One-shot flag set by SetChecked and cleared by the next IsChecked change notification,
        /// which it swallows.
        /// </summary>
        bool DontTrigger;

        protected Action<EntityVM> ViewModelCheckedChanged;

        public EntityVM(Entity entity, Action<EntityVM> action)
        {
            Entity = entity;
            ViewModelCheckedChanged = action;
        }
        public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }

        public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty); set => SetValue(IsEnabledProperty, value); }

        /// <summary>
        /// Default false; the static handler forwards each value change to the instance method
        /// below.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            "IsChecked", typeof(bool), typeof(EntityVM), new PropertyMetadata(false,
                IsCheckedChanged));

        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register(
            "IsEnabled", typeof(bool), typeof(EntityVM), new PropertyMetadata(true));

        static void IsCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntityVM)d).IsCheckedChanged();
        }

        public void IsCheckedChanged()
        {
            if (DontTrigger)
            {
                DontTrigger = false;
                return;
            }
            ViewModelCheckedChanged?.Invoke(this);
        }
        public void SetChecked(bool checkValue)
        {
            // Setting an equal value raises no change notification, so without this check the flag
            // would stay set and swallow the next real change.
            if (checkValue != IsChecked)
            {
                DontTrigger = true;
                IsChecked = checkValue;
            }
        }
    }
}

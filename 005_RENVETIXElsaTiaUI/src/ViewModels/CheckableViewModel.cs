/*
 * A WPF dependency object with a checked flag and an enabled flag, which reports real changes of
 * the checked flag to a callback given at construction. Each change of IsChecked goes through the
 * property-changed callback to IsCheckedChanged, which calls the handler unless SetChecked set a
 * one-shot suppression flag just before. Reset drops the handler, so later changes notify nobody.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    public class CheckableViewModel : DependencyObject, ICheckableItem
    {
        #region Constructor
        public CheckableViewModel(Action<CheckableViewModel> action)
        {
            ViewModelCheckedChanged = action;
        }

        public void Reset()
        {
            ViewModelCheckedChanged = null;
        }


        #endregion Constructor

        #region Properties
        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public bool IsEnabled
        {
            get { return (bool)GetValue(IsEnabledProperty); }
            set { SetValue(IsEnabledProperty, value); }
        }
        #endregion Properties

        #region Dependency Properties

        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            "IsChecked",
            typeof(bool),
            typeof(CheckableViewModel),
            new PropertyMetadata(
                // Default property value
                defaultValue: false,
                // Property changed callback
                propertyChangedCallback: (d, e) => ((CheckableViewModel)d).IsCheckedChanged()
                )
            );

        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register(
            "IsEnabled",
            typeof(bool),
            typeof(CheckableViewModel),
            new PropertyMetadata(true)
        );

        /// <summary>
        /// Runs on every actual change of IsChecked. A set DontTrigger swallows exactly one change
        /// and is cleared here, so the next change notifies again. A null handler, after Reset or
        /// when null was passed in, means nothing is called.
        /// </summary>
        public void IsCheckedChanged()
        {
            if (DontTrigger)
            {
                DontTrigger = false;
                return;
            }
            if (ViewModelCheckedChanged != null)
            {
                ViewModelCheckedChanged(this);
            }
        }


        private bool DontTrigger;
        protected Action<CheckableViewModel> ViewModelCheckedChanged;

        /// <summary>
        /// Sets the value without notifying the handler. The inequality check matters: assigning an
        /// unchanged value fires no callback, so the flag would stay set and swallow the next real
        /// change.
        /// </summary>
        public void SetChecked(bool checkValue)
        {
            if (checkValue != IsChecked)
            {
                DontTrigger = true;
                IsChecked = checkValue;
            }
        }


        #endregion
    }
}

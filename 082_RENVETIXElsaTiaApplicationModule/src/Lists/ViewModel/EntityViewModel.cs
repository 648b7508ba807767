using System;
using System.ComponentModel;
using System.Windows;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.UI.Filters.Global;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
    /// <summary>
    /// Wraps one project item for lists; check and enabled states are dependency properties so
    /// views can bind to them.
    /// </summary>
    public class EntityViewModel : DependencyObject, ICheckableItem, IFilterableViewModel
    {
        public Entity Entity { get; private set; }

        public EntityViewModel(Entity entity, System.Action<EntityViewModel> action)
        {
            this.Entity = entity;
            // The owner callback may be null; it is then never called.
            ViewModelCheckedChanged = action;
        }

        public void Reset()
        {
            // Drops the owner link; later user changes then reach no one, while the check state
            // itself still updates.
            ViewModelCheckedChanged = null;
        }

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

        /// <summary>
        /// Raised for every change of a dependency property of the view model.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.Property.Name));
        }

        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool), typeof(EntityViewModel),
            new PropertyMetadata(false, new PropertyChangedCallback(IsCheckedChanged)));
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.Register("IsEnabled", typeof(bool), typeof(EntityViewModel),
            new PropertyMetadata(true));

        /// <summary>
        /// WPF calls this only when the stored value actually changes, not on every assignment.
        /// </summary>
        private static void IsCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntityViewModel)d).IsCheckedChanged();
        }

        protected System.Action<EntityViewModel> ViewModelCheckedChanged;

        // IsChecked kann aus zwei Gründen gesetzt werden, vom Anwender oder programmatisch. Falls es 
        // das Programm tut, ist da Flag 'DontTrigger' auf true und wir triggern nicht 
        private bool DontTrigger = false;
        /// <summary>
        /// Callback vom Property IsChecked
        /// </summary>
        public void IsCheckedChanged()
        {
            // A program-set value clears the flag once and returns, so the owner hears only user
            // changes.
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
        /// <summary>
        /// Ändert den IsCheck Wert ohne die Aktualisierungsschieife zu triggern
        /// </summary>
        /// <param name="checkValue"></param>
        public void SetChecked(bool checkValue)
        {
            // Only a real change sets the flag; assigning the current value raises no callback, so
            // a flag set then would swallow the next user change.
            if (checkValue != IsChecked)
            {
                DontTrigger = true;
                IsChecked = checkValue;
            }
        }
    }


}

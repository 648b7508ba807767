/*
 * Base for analytics cell view models. It raises PropertyChanged for both dependency and plain
 * property changes and runs actions on the object's dispatcher thread. Subclasses supply Refresh.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels
{
    public abstract class AnalyticsViewModelBase : DependencyObject, INotifyPropertyChanged
    {
        // Methods
        protected abstract void Refresh();

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        //this overload is used for dependency properties
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // Forwards every dependency property change as a PropertyChanged event carrying that
            // property's name.
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }

        //this overload is used for non dependency properties / for instance local variables
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Copies the handler first so that an unsubscribe between the check and the call
            // cannot leave it null.
            var eventHandler = PropertyChanged;
            if (eventHandler != null) eventHandler(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void Dispatch(Action action)
        {
            Dispatch(action, DispatcherPriority.Normal);
        }

        /// <summary>
        /// With no dispatcher the action is dropped. On the dispatcher's thread it runs at once and
        /// synchronously. From any other thread it is queued with the given priority and not
        /// awaited.
        /// </summary>
        protected void Dispatch(Action action, DispatcherPriority priority)
        {
            if (Dispatcher == null)
                return;
            if (Dispatcher.CheckAccess())
            {
                action();
                return;
            }

            Dispatcher.InvokeAsync(action, priority);
        }

        #endregion
    }
}

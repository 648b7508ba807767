using System.ComponentModel;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// Common base of annotations and annotation groups: both have bounds, belong to a manager and
    /// raise their property changes through the manager, so that changes made during an atomic
    /// update reach the listeners once, at its end.
    /// </summary>
    public abstract class AnnotationBase : DependencyObject, INotifyPropertyChanged
    {
        /// <summary>
        /// The manager that owns this item.
        /// </summary>
        public abstract AnnotationManager Manager { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged through the manager; without a manager it is raised at once.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler == null)
                return;

            IDeferredChangedEventManager manager = Manager;
            if (manager != null)
                manager.OnPropertyChanged(handler, this, propertyName);
            else
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Dependency property changes are also raised as PropertyChanged with the property's name.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }
    }
}

/*
 * Abstract bindable base that holds the session and UI service shared by view models and raises
 * PropertyChanged only when either one actually changes. Dispatcher is read through UiService and
 * is null while no service is set. CallerMemberName lets a setter call OnPropertyChanged() without
 * passing a name. The two-argument constructor chains to the session one, so Session is set before
 * UiService. UpdateUiService is a virtual hook that subclasses can override to react when the
 * service is swapped.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        private ISession _Session = null;
        private IUiService _UiService = null;

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }

        public Dispatcher Dispatcher => UiService?.Dispatcher;

        public ISession Session 
        { 
            get { return this._Session; }
            set
            {
                var changed = this._Session != value;
                this._Session = value;
                if (changed) this.OnPropertyChanged(nameof(Session));
            }
        }

        public IUiService UiService
        {
            get { return this._UiService; }
            set
            {
                var changed = this._UiService != value;
                this._UiService = value;
                if (changed) this.OnPropertyChanged(nameof(UiService));
            }
        }

        protected ViewModelBase()
        { }

        public ViewModelBase(ISession session)
        {
            this.Session = session;
        }
        public ViewModelBase(ISession session, IUiService service) : this(session)
        {
            this.UiService = service;
        }

        public virtual void UpdateUiService(IUiService uiService)
        {
            this.UiService = uiService;
        }
    }
}

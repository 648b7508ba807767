/*
 * Gathers trace statistics for one interface: per-method TracedMethod objects, call and exception
 * counters, and a Show flag. GetMethod creates methods on first use and keeps them in two places:
 * a dictionary for lookup, and an observable collection kept in name order for display. Counter
 * increments use Interlocked and raise PropertyChanged. Toggling Show also notifies the owning
 * Tracer so it can raise ShowChanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics.Tracer
{
	public class TracedInterface: INotifyPropertyChanged
	{
	    /// <summary>
	    /// Back-reference that Show and each TracedMethod use to reach OnShowItemChanged.
	    /// </summary>
	    internal readonly Tracer Tracer;

	    public TracedInterface(Tracer tracer, Interface interfaceName)
		{
            this.Tracer = tracer;
            Interface = interfaceName;
			Name = $"{interfaceName}".NlsNeutral();
			Methods = new ObservableCollection<TracedMethod>();
			Show = true;
		}

		public string Name { get; }

		public Interface Interface { get; }

		public ObservableCollection<TracedMethod> Methods { get; }


	    private readonly Dictionary<string,TracedMethod> _Methods = new Dictionary<string, TracedMethod>(); 
        /// <summary>
        /// A repeated name returns the same instance. Neither structure is locked here; Tracer
        /// calls this only inside its SyncLock.
        /// </summary>
        public TracedMethod GetMethod(string methodName)
	    {
	        TracedMethod tracedMethod;
	        _Methods.TryGetValue(methodName, out tracedMethod);
            if (tracedMethod != null) return tracedMethod;

	        tracedMethod = new TracedMethod(this, methodName);
            _Methods[methodName] = tracedMethod;

            // The linear scan stops at the first existing name that sorts at or after the new one.
            // For example, with Add and Get present, inserting Close lands at index 1, between
            // them.
            var insertAt = 0;
	        for (insertAt = 0; insertAt < Methods.Count; insertAt++)
	        {
                if (Methods[insertAt].Name.CompareTo(tracedMethod.Name) >= 0) break;
	        }
	        Methods.Insert(insertAt, tracedMethod);

            return tracedMethod;
	    }

        private int _Entries;
        public int Entries => _Entries;

        private int _Exceptions;
        public int Exceptions => _Exceptions;

        public void IncrementEntries()
	    {
	        Interlocked.Increment(ref _Entries);
            OnPropertyChanged(nameof(Entries));
        }

        public void IncrementExceptions()
	    {
	        Interlocked.Increment(ref _Exceptions);
	        OnPropertyChanged(nameof(Exceptions));
	    }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            var handler = Volatile.Read(ref PropertyChanged);
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private bool _Show;
        public bool Show
        {
            get { return _Show; }
            set
            {
                bool change = _Show != value;
                _Show = value;
                if (change)
                {
                    OnPropertyChanged(nameof(Show));
                    Tracer.OnShowItemChanged();
                }
            }
        }
    }
}

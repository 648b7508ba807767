/*
 * Holds per-method call and exception counters and a Show flag under one TracedInterface; Tracer
 * increments them as calls and errors are traced. Interlocked keeps concurrent increments from
 * being lost, and each change raises PropertyChanged.
 */
using System.ComponentModel;
using System.Threading;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics.Tracer
{
    public class TracedMethod : INotifyPropertyChanged
    {
        private readonly TracedInterface Interface;
        public TracedMethod(TracedInterface itface, string methodName)
        {
            this.Interface = itface;
            this.Name = methodName;
            Show = true;
        }

        public string Name { get; }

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
                // Events fire only on an actual change. The change is passed through the interface
                // to the Tracer, which raises ShowChanged.
                bool change = _Show != value;
                _Show = value;
                if (change)
                {
                    OnPropertyChanged(nameof(Show));
                    Interface.Tracer.OnShowItemChanged();
                }
            }
        }
    }
}

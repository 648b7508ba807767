/*
 * Implements the IActiveXTracer callbacks by turning each call into a TraceEntry and aggregating
 * statistics per interface and per method. TraceEnter registers the interface and method on first
 * use, appends the entry to Entries and remembers it as LastEntry. TraceExit and TraceError then
 * find the entry by cookie and complete it. SyncLock guards the collections and the break list,
 * while the Trace switch and LastEntry are accessed with Volatile or Interlocked operations
 * outside it. Configured breaks can stop in the debugger on matching calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics.Tracer
{
    public class Tracer : IActiveXTracer, INotifyPropertyChanged
    {
        private readonly object SyncLock = new object();

        /// <summary>
        /// The break methods replace this array as a whole rather than modifying it, so a reader
        /// holding the old array sees a stable snapshot.
        /// </summary>
        private Break[] _Breaks;
        public Break[] Breaks
        {
            get { return _Breaks; }
            set
            {
                bool changed = _Breaks != value;
                _Breaks = value;
                if(changed) OnPropertyChanged(nameof(Breaks));
            }
        }

        public Tracer()
        {
            Entries = new ObservableCollection<TraceEntry>();
            Interfaces = new ObservableCollection<TracedInterface>();
        }

        public ObservableCollection<TracedInterface> Interfaces { get; }
        public ObservableCollection<TraceEntry> Entries { get; }

        private readonly Dictionary<Interface, TracedInterface> _Interfaces = new Dictionary<Interface, TracedInterface>();
        private TracedInterface GetInterface(Interface interfaceName)
        {
            TracedInterface tracedInterface;
            _Interfaces.TryGetValue(interfaceName, out tracedInterface);
            if (tracedInterface != null) return tracedInterface;

            tracedInterface = new TracedInterface(this, interfaceName);
            _Interfaces[interfaceName] = tracedInterface;

            int insertAt = 0;
            for (insertAt = 0; insertAt < Interfaces.Count; insertAt++)
            {
                if (Interfaces[insertAt].Name.CompareTo(tracedInterface.Name) >= 0) break;
            }
            Interfaces.Insert(insertAt, tracedInterface);

            return tracedInterface;
        }

        /// <summary>
        /// The newest entry is checked first without locking; otherwise Entries is searched from
        /// newest to oldest. With tracing off, only the LastEntry check can match.
        /// </summary>
        private TraceEntry GetEntry(int cookie)
        {
            var entry = Volatile.Read(ref LastEntry);
            if (entry != null && entry.Cookie == cookie) return entry;

            var trace = Volatile.Read(ref _Trace);
            if (trace == 0) return null;

            lock (SyncLock)
            {
                for (int i = Entries.Count - 1;  i >= 0; i--)
                {
                    entry = Entries[i];
                    if(entry.Cookie == cookie) return entry;
                }
            }
            return null;
        }

        private bool ShouldBreak(Interface interfaceName, string methodName, string args)
        {
            var breaks = Breaks;
            if(breaks == null) return false;

            for (var t = 0; t < breaks.Length; t++)
            {
                if (breaks[t].ShouldBreak(interfaceName, methodName, args)) return true;
            }

            return false;
        }

        void IActiveXTracer.TraceEnter(int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, string args)
        {
            var trace = Volatile.Read(ref _Trace);
            // With tracing off, nothing is recorded and no break fires.
            if (trace == 0) return;

            TracedInterface traceInterface;
            TracedMethod tracedMethod;
            lock (SyncLock)
            {
                // The break check runs before the entry exists, so the current call is not yet in
                // Entries when the debugger stops.
                if (ShouldBreak(interfaceName, methodName, args)) Debugger.Break();
                traceInterface = GetInterface(interfaceName);
                tracedMethod = traceInterface.GetMethod(methodName);
            }

            // The entry is built outside the lock, and the lock is retaken only for the append,
            // because ObservableCollection does its own synchronization.
            var entry = new TraceEntry(cookie, self, traceInterface, tracedMethod, args);
            lock (SyncLock)
            {
                Entries.Add(entry);
            }
            // Written after the append, so the matching exit can usually find the entry without
            // taking the lock.
            Volatile.Write(ref LastEntry, entry);

            traceInterface.IncrementEntries();
            tracedMethod.IncrementEntries();
        }

        void IActiveXTracer.TraceExit(int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, string outArgs)
        {
            var entry = GetEntry(cookie);
            if (entry == null) return;

            entry.SetOutputArguments(outArgs);
            // A void method still gets a non-null marker, because SetResult ignores null.
            entry.SetResult("void".NlsNeutral());
        }

        void IActiveXTracer.TraceExit<TResult>(int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, string outArgs, TResult result)
        {
            var entry = GetEntry(cookie);
            if (entry == null) return;

            entry.SetOutputArguments(outArgs);
            entry.SetResult(result);
        }

        void IActiveXTracer.TraceError(int cookie, IActiveXTracedObject self, Interface interfaceName, string methodName, Exception exception)
        {
            var entry = GetEntry(cookie);
            if (entry == null) return;

            entry.SetException(exception);
            // The counters incremented here come from the interface and method stored in the
            // entry, not from the callback's arguments.
            entry.Interface.IncrementExceptions();
            entry.Method.IncrementExceptions();
        }

        public event EventHandler ShowChanged;
        internal void OnShowItemChanged()
        {
            var handler = Volatile.Read(ref ShowChanged);
            handler?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Removes entries only; interfaces, methods and their counters are kept.
        /// </summary>
        internal void Clear()
        {
            lock (SyncLock)
            {
                Entries.Clear();
            }
        }

        private TraceEntry LastEntry;

        /// <summary>
        /// 1 means tracing is on. It is an int so that Interlocked.Exchange can swap it and return
        /// the old value.
        /// </summary>
        private int _Trace = 1;

        public bool Trace
        {
            get { return _Trace != 0; }
            set
            {
                var trace = value ? 1 : 0;
                var oldTrace = Interlocked.Exchange(ref _Trace, trace);
                if (oldTrace != trace) OnPropertyChanged(nameof(Trace));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            var handler = Volatile.Read(ref PropertyChanged);
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        public void ClearBreaks()
        {
            lock (SyncLock)
            {
                Breaks = null;
            }
        }

        public void RemoveBreak(Break brk)
        {
            lock (SyncLock)
            {
                if (Breaks == null) return;

                // Breaks are matched by reference, so an equal but distinct Break is kept. A new
                // array is always built, so the setter raises a change even when nothing was
                // removed.
                Breaks = Breaks.Where(b => !ReferenceEquals(b, brk)).ToArray();
            }
        }

        public void AddBreak(Interface interfaceName, string methodName, string args)
        {
            lock (SyncLock)
            {
                // A null Breaks is treated as empty. Duplicates are not checked, so adding the
                // same criteria twice yields two breaks.
                Breaks = (Breaks ?? new Break[] { }).Concat(new[] { new Break(interfaceName, methodName, args) }).ToArray();
            }
        }
    }
}

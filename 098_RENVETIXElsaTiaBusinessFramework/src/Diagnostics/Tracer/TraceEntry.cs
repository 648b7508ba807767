/*
 * Records one traced call. The constructor captures the time, calling thread, cookie, object,
 * interface, method and input arguments. The tracer later fills in the output arguments and either
 * a result or an exception through the three Set methods. Each Set method ignores empty input and
 * raises PropertyChanged, so a bound view can refresh the row in place.
 */
using System;
using System.Threading;
using System.ComponentModel;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics.Tracer
{
    public class TraceEntry:INotifyPropertyChanged
    {
        public DateTime TimeStamp { get; }

        public int Cookie { get; }

        public int ThreadId { get; }

        public IActiveXTracedObject Object { get; }

        public TracedInterface Interface { get; }

        public TracedMethod Method { get; }

        public string Arguments { get; }

        public string OutputArguments { get; private set; }

        public Object Result { get; private set; }


        public string ObjectName => Object?.GetType().Name;

        public int ObjectHash => Object?.GetHashCode() ?? 0;

        /// <summary>
        /// Ticks count 100-nanosecond units, so taking the value modulo 10^10 makes it wrap every
        /// 1000 seconds, giving a shorter number.
        /// </summary>
        public long TimeStampTruncated => TimeStamp.Ticks % 10000000000;

        public TraceEntry(int cookie, IActiveXTracedObject self, TracedInterface interfaceName, TracedMethod methodName, string args)
        {
            TimeStamp = DateTime.Now;
            Cookie = cookie;
            ThreadId = Thread.CurrentThread.ManagedThreadId;
            Object = self;
            Interface = interfaceName;
            Method = methodName;
            Arguments = args;
        }

        /// <summary>
        /// A null result is ignored, so an exception or result already stored stays in place.
        /// </summary>
        public void SetResult(Object result)
        {
            if (result == null) return;

            Result = result;
            OnPropertyChanged(nameof(Result));
        }

        public void SetOutputArguments(string outputArgs)
        {
            // ReSharper disable once InvertIf
            if (!string.IsNullOrEmpty(outputArgs))
            {
                OutputArguments = outputArgs;
                OnPropertyChanged(nameof(OutputArguments));
            }
        }

        /// <summary>
        /// An exception is stored in Result, the same property that holds return values.
        /// </summary>
        public void SetException(Exception exception)
        {
            if (exception == null) return;

            Result = exception;
            OnPropertyChanged(nameof(Result));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            var handler = Volatile.Read(ref PropertyChanged);
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


    }
}

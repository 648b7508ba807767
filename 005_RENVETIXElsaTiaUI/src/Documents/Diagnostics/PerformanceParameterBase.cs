/*
 * Measures the time between construction and disposal with the performance counter and registers
 * with a monitor that sets its parent and level. Construction calls LogEnter, so the parameter
 * becomes the monitor's current one as soon as it exists. Disposal calls Stop, which records the
 * end time, runs OnStop, then calls LogExit to restore the parent. Printing writes each
 * parameter's line, indented by its level, followed by its children recursively.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Native;

namespace RENVETIX.ElsaTia.UI.Documents.Diagnostics
{
	abstract class PerformanceParameterBase : IDisposable
	{
		#region public properties

		/// <summary>
		/// The Parameter will be bounded to a <see cref="IPerformanceMonitor"/>
		/// </summary>
		public readonly IPerformanceMonitor PerformaneMonitor;

		public long StartTime
		{
			get;
			private set;
		}
		public long EndTime
		{
			get;
			private set;
		}
		public readonly int Level;

		public string Name
		{
			get;
			private set;
		}

		private readonly PerformanceParameterBase Parent;
		private List<PerformanceParameterBase> ChildParameters;
        #endregion
		#region private data

		private static readonly long TickFrequency;
        #endregion
		#region creation

		public PerformanceParameterBase(IPerformanceMonitor monitor, string name)
		{
			Contract.RequiresNotNull(monitor, "monitor");
			Contract.RequiresNotEmptyOrWhiteSpace(name, "name");

			PerformaneMonitor = monitor;
			Name = name;

			Level = monitor.LogEnter(this, out Parent);
			StartTime = PerformanceParameterBase.GetCurrentTime();
			// EndTime starts one tick before StartTime, so the raw tick difference stays negative
			// until Stop runs.
			EndTime = StartTime - 1;
		}

        #endregion
		#region public methods

		internal void LogChild(PerformanceParameterBase child)
		{
			if(ChildParameters == null)
				this.ChildParameters = new List<PerformanceParameterBase>(5);

			// At most 51 children are kept, because adding is allowed while the count is 50 or
			// less; any later children are dropped.
			if (ChildParameters.Count > 50)
				return;

			this.ChildParameters.Add(child);
		}
		
		protected void Stop()
		{
			this.EndTime = GetCurrentTime();

			OnStop();

			PerformaneMonitor.LogExit(this, Parent);
		}

		protected virtual void OnStop()
		{}

		void IDisposable.Dispose()
		{
			this.Stop();
		}

		internal void PrintLogInformation(StringBuilder sb)
		{
			long ms = this.EllapsedMilliseconds;
			if(ms < 0) return;

			sb.AppendFormat("{0}{1} {2:#,###0}ms \r\n".NlsNeutral(), Prefix(Level), this.GetDiagnosticsText(), ms);

			if (this.ChildParameters != null)
				foreach (PerformanceParameterBase performanceParameter in this.ChildParameters)
					performanceParameter.PrintLogInformation(sb);
		}

		private static string Prefix(int level)
		{
			if (level < 0)
				return "~".NlsNeutral();

			if (level == 0)
				return string.Empty;
			if (level == 1)
				return ".. ".NlsNeutral();
			if (level == 2)
				return "..... ".NlsNeutral();
			if (level == 3)
				return "........ ".NlsNeutral();
			if (level == 4)
				return "........... ".NlsNeutral();
			if (level == 5)
				return ".............. ".NlsNeutral();

			// Levels above 5 use 3 * level - 1 dots and a space; for example, level 6 gives 17
			// dots.
			return new string('.', level * 3 - 1) + " ".NlsNeutral();
		}

		protected virtual string GetDiagnosticsText()
		{
			return Name;
		}

		public virtual string DiagnosticName
		{
			get
			{
				return Name;
			}
		}

		public long EllapsedMilliseconds
		{
			get
			{
				// Ticks times 1000, divided by ticks per second, gives whole milliseconds.
				// Example: 30,000 ticks at 10,000,000 per second gives 3.
				return ((this.EndTime - this.StartTime) * 1000L) / TickFrequency;
			}
		}
		#endregion
		#region public methods

		public static long GetCurrentTime()
		{
			long tics = 0;
			NativeApi.QueryPerformanceCounter(ref tics);

			return tics;
		}
        #endregion
		#region static methods

		static PerformanceParameterBase()
		{
			NativeApi.QueryPerformanceFrequency(ref PerformanceParameterBase.TickFrequency);
			// A zero frequency is replaced by long.MaxValue, so EllapsedMilliseconds never divides
			// by zero and yields 0 for ordinary durations.
			if(PerformanceParameterBase.TickFrequency == 0)
				PerformanceParameterBase.TickFrequency = long.MaxValue;
		}
		#endregion
	}
}

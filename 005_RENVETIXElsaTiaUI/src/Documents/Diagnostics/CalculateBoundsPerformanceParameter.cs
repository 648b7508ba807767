/*
 * Times a bounds calculation and records how many items were counted and how many were invalid,
 * then reports both with an average per invalid item. Create returns a real, monitor-registered
 * parameter only while tracing is enabled. Otherwise it returns one shared do-nothing instance
 * whose counters read zero and ignore writes, so callers can set the counters and dispose either
 * kind the same way.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Documents.Diagnostics
{
	#region global interface

	interface ICalculateBoundsPerformanceParameter : IDisposable
	{
		int Count { get; set; }

		int Invalid { get; set; }
	}
	#endregion

	class CalculateBoundsPerformanceParameter : PerformanceParameterBase, ICalculateBoundsPerformanceParameter
	{
		#region inner types

		#region null parameter for performance
		class NullParameter : ICalculateBoundsPerformanceParameter
		{
			public static readonly CalculateBoundsPerformanceParameter.NullParameter Default = new CalculateBoundsPerformanceParameter.NullParameter();

			public int Count
			{
				get { return 0; }
				set { }
			}

			public int Invalid
			{
				get { return 0; }
				set { }
			}

			public void Dispose()
			{
			}
		}
		#endregion
		#endregion

		#region creation

		public static ICalculateBoundsPerformanceParameter Create(string name, IPerformanceMonitor monitor)
		{
			if (monitor.IsTracingEnabled)
				return new CalculateBoundsPerformanceParameter(name, monitor);

			return CalculateBoundsPerformanceParameter.NullParameter.Default;
		}


		#endregion
		#region public properties

		public int Count
		{
			get;
			set;
		}

		public int Invalid
		{
			get;
			set;
		}
		#endregion

		#region public methods

		public CalculateBoundsPerformanceParameter(string name, IPerformanceMonitor monitor)
		: base(monitor, name)
		{}
		#endregion
		#region protected methods

		protected override string GetDiagnosticsText()
		{
			long avg = 0;
			// This check guards the division, so with no invalid items the average stays 0.
			// Example: 5 ms over 10 invalid items gives 5 * 1000 / 10 = 500.
			if(Invalid != 0)
				avg = this.EllapsedMilliseconds * 1000 / this.Invalid;

			return string.Format("{0} (Inv: {1} of {2} ... Avg: {3}ns / inv.)".NlsNeutral(), Name, Invalid, Count, avg);
		}
		#endregion
	}
}

/*
 * A plain timed scope. Create returns null when tracing is off, so a using block over the result
 * then does no timing and no logging.
 */
using System;

namespace RENVETIX.ElsaTia.UI.Documents.Diagnostics
{
	class PerformanceParameter : PerformanceParameterBase
	{
		#region creation

		public static IDisposable Create(string name, IPerformanceMonitor monitor)
		{
			if(!monitor.IsTracingEnabled)
				return null;

			return new PerformanceParameter(name, monitor);
		}


		#endregion
		#region public methods

		public PerformanceParameter(string name, IPerformanceMonitor monitor)
		:base(monitor, name)
		{}
		#endregion
		#region protected methods

		protected override void OnStop()
		{
			base.OnStop();
		}
		#endregion
	}
}

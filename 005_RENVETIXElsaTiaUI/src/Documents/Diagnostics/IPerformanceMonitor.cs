/*
 * LogEnter returns the parent parameter through out, and LogExit takes it back, pairing the two
 * calls.
 */
namespace RENVETIX.ElsaTia.UI.Documents.Diagnostics {
	internal interface IPerformanceMonitor {
		bool IsTracingEnabled { get; }

		int LogEnter(PerformanceParameterBase parameter, out PerformanceParameterBase parent);
		void LogExit(PerformanceParameterBase parameter, PerformanceParameterBase parent);
	}
}

/*
 * Disposable measurement parameter with settable Count and Invalid counters.
 */
using System;

namespace RENVETIX.ElsaTia.UI.Documents.Diagnostics {
	internal interface ICalculateBoundsPerformanceParameter : IDisposable {
		int Count { get; set; }
		int Invalid { get; set; }
	}
}

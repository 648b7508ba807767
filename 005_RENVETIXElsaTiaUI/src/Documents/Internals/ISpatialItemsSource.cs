/*
 * Answers which item indices lie in a rectangle, with events for a changed extent and stale query
 * results.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Documents.Internals { 
	public interface ISpatialItemsSource {
		Rect Extent { get; }
		IEnumerable<int> Query(Rect rectangle);

		event EventHandler ExtentChanged;
		event EventHandler QueryInvalidated;
	}
}

/*
 * A described item that lists its mouse operation diagnostic properties.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.UI.Documents.Diagnostics {
	public interface IMouseDiagnosticItem {
		string Description { get; }
		List<MouseOperationDiagnosticProperty> GetItems();
	}
}

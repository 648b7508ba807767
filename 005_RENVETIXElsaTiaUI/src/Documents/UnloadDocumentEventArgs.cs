/*
 * Event data telling handlers whether an unload is forced.
 */
using System;

namespace RENVETIX.ElsaTia.UI.Documents
{
	public class UnloadDocumentEventArgs : EventArgs
	{
		public bool ForceUnload { get; }

		public UnloadDocumentEventArgs(bool forceUnload) {
			ForceUnload = forceUnload;
		}
	}
}

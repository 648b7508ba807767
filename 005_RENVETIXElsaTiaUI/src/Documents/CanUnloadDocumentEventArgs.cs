/*
 * Cancelable event data that carries nothing beyond the inherited Cancel flag.
 */
using System.ComponentModel;

namespace RENVETIX.ElsaTia.UI.Documents
{
	public class CanUnloadDocumentEventArgs : CancelEventArgs
	{
		public CanUnloadDocumentEventArgs() {}
	}
}

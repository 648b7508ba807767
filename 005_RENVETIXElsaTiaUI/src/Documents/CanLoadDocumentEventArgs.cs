/*
 * Cancelable event data holding a required, non-null document; a handler can set the inherited
 * Cancel flag to refuse it.
 */
using System.ComponentModel;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Documents
{
	public class CanLoadDocumentEventArgs : CancelEventArgs
	{
		public Document Document { get; }

		public CanLoadDocumentEventArgs(Document document) {
			Contract.RequiresNotNull(document, nameof(document));
			Document = document;
		}
	}
}

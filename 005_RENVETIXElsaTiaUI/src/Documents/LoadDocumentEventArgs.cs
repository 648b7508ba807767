/*
 * Event data pairing a document with its layers. The constructor rejects a null document but
 * stores the layers sequence as given, even when it is null.
 */
using System;
using System.Collections.Generic;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Documents
{
	public class LoadDocumentEventArgs : EventArgs
	{
		public Document Document { get; }
		public IEnumerable<Layer> Layers { get; }

		public LoadDocumentEventArgs(Document document, IEnumerable<Layer> layers) {
			Contract.RequiresNotNull(document, nameof(document));
			Document = document;
			Layers = layers;
		}
	}
}

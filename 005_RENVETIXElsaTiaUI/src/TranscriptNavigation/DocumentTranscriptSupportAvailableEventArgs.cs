/*
 * Event arguments carrying one Document, set in the constructor and read-only afterwards.
 */
using System;

using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.TranscriptNavigation
{
	public class DocumentTranscriptSupportAvailableEventArgs : EventArgs
	{
		public DocumentTranscriptSupportAvailableEventArgs(Document document)
		{
			Document = document;
		}

		public Document Document { get; }
	}
}

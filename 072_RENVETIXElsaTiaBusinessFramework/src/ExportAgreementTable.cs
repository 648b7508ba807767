/*
 * Pairs a title and a footer with a list of agreement entries. The constructor creates the list
 * empty, but a default-initialized instance of this struct has a null list.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	public struct ExportAgreementTable
	{
		public List<ExportAgreementEntry> Entries { get; private set; }

		public string Title { get; private set; }
		public string Footer { get; private set; }

		public ExportAgreementTable(string title, string footer)
		{
			Title = title;
			Footer = footer;
			Entries = new List<ExportAgreementEntry>();
		}
	}
}

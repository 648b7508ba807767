/*
 * Defines two value types for a titled agreement table, where each entry pairs a title with an
 * average and a sum, and the table keeps its entries in a list between a title and a footer.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1
{
	public struct ExportAgreementEntry
	{
		public string Title
		{ get;  private set; }

		public double Average
		{ get; private set; }

		public double Sum
		{ get; private set; }

		public ExportAgreementEntry(string title, double average, double sum)
		{
			this.Title = title;
			this.Average = average;
			this.Sum = sum;
		}
	}


	public struct ExportAgreementTable
	{
		public string Title
		{ get;  private set; }

		public List<ExportAgreementEntry> Entries
		{ get; private set; }

		public string Footer
		{ get; private set; }

		public ExportAgreementTable(string title, string footer)
		{
			this.Title = title;
			this.Footer = footer;
			// Entries starts empty here. Because the table is a struct, copies share this one
			// list, and a default-constructed table skips this constructor and leaves Entries
			// null.
			this.Entries = new List<ExportAgreementEntry>();
		}
	}
}

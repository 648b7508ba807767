/*
 * Describes the units of redundant coding detection work. Implies lets a caller tell whether
 * running one task already covers another. The base GetRedundantCodingPairs returns no pairs and
 * no handled documents. ScanDocumentTask scans one document and reports it as handled.
 * ScanProjectTask scans the whole project, may be canceled and reports null handled documents.
 */
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.RedundantCodings
{
	public abstract class RefreshTask
	{
		/// <summary>
		/// A true result means that running this task also does the work of the given task.
		/// </summary>
		public abstract bool Implies(RefreshTask task);

		public virtual bool MayBeCanceled { get { return false; } }

		internal virtual IReadOnlyCollection<RedundantCodingPair> GetRedundantCodingPairs(Project project, out IReadOnlyCollection<Document> handledDocuments, IWorkClient workClient = null)
		{
			// RefreshQuotationConnectivityTask inherits this default, so running it produces no
			// pairs by itself.
			handledDocuments = Array.Empty<Document>();
			return Array.Empty<RedundantCodingPair>();
		}
	}

	public class RefreshQuotationConnectivityTask : RefreshTask
	{
		public Quotation Quotation { get; }

		public RefreshQuotationConnectivityTask(Quotation quotation)
		{
			Quotation = quotation;
		}

		public override bool Implies(RefreshTask task)
		{
			var howTask = task as RefreshQuotationConnectivityTask;
			// A connectivity task implies only a connectivity task for the same quotation.
			return howTask != null && howTask.Quotation == Quotation;
		}
	}

	public class ScanDocumentTask : RefreshTask
	{
		public Document Document { get; }

		public ScanDocumentTask(Document document)
		{
			this.Document = document;
		}

		public override bool Implies(RefreshTask task)
		{
			var otherPlisTask = task as ScanDocumentTask;
			if (otherPlisTask != null)
				return otherPlisTask.Document == Document;

			var otherQuotationTask = task as RefreshQuotationConnectivityTask;
			if (otherQuotationTask != null)
				return Document == otherQuotationTask.Quotation?.Document;

			return false;
		}

		internal override IReadOnlyCollection<RedundantCodingPair> GetRedundantCodingPairs(Project project, out IReadOnlyCollection<Document> handledDocuments, IWorkClient workClient = null)
		{
			// handledDocuments names exactly the one scanned document.
			handledDocuments = new Document[] { Document };
			return RedundantCodingsDetectAction.GetRedundantCodingPairs(Document, workClient);
		}
	}

	public class ScanProjectTask : RefreshTask
	{
		public override bool MayBeCanceled => true;

		public override bool Implies(RefreshTask task)
		{
			// A project scan implies every task, including another project scan.
			return true;
		}

		internal override IReadOnlyCollection<RedundantCodingPair> GetRedundantCodingPairs(Project project, out IReadOnlyCollection<Document> handledDocuments, IWorkClient workClient = null)
		{
			// This is null, whereas the other tasks always return a non-null collection, so
			// callers must handle both forms.
			handledDocuments = null;
			return RedundantCodingsDetectAction.GetRedundantCodingPairs(project, workClient);
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

namespace RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations
{
	/// <summary>
	/// Provides the margin annotations of a document: one group per quotation of the shown layers,
	/// with a full, an overview and a density annotation; the full annotation lists the codes, memos
	/// and hyperlinks linked to the quotation. The filter decides which quotations and linked
	/// entities are shown.
	/// </summary>
	public class DocumentAnnotationProvider : AnnotationProvider
	{
		public DocumentAnnotationProvider(AnnotationManager annotationManager)
			: base(annotationManager)
		{
		}

		private bool _IsSurveyDocument;

		/// <summary>
		/// Gets or sets whether the shown document is a survey document.
		/// </summary>
		public bool IsSurveyDocument
		{
			get { return _IsSurveyDocument; }
			set { bool changed = _IsSurveyDocument != value; _IsSurveyDocument = value; if (changed) OnPropertyChanged(nameof(IsSurveyDocument)); }
		}

		public override void CreateAnnotations(AnnotationRefreshAndLayoutContext context, Document document, IEnumerable<Layer> layers)
		{
			if (document == null || layers == null) return;

			// In an intercoder project the code icons show who created the coding.
			var project = AnnotationManager.AnnotationManagerHost?.Session?.Project;
			var isICAMode = project != null && (project.ProjectFlags & Project.ProjectFlagsEnum.IntercoderReliability) != 0;

			var quotationFilter = Filter?.GetPredicateForType(typeof(Quotation));

			foreach (var layer in layers.Where(each => each != null))
			{
				foreach (var quotation in layer.Quotations.ToList())
				{
					if (quotationFilter != null && !quotationFilter(quotation)) continue;

					var subAnnotations = CreateSubAnnotations(quotation, isICAMode);

					var group = new QuotationAnnotationGroup(AnnotationManager, context, quotation,
						new FullQuotationAnnotation(FullAnnotationCategory, subAnnotations.ToArray()),
						new OverviewAnnotation(OverviewAnnotationCategory),
						new DensityAnnotation(DensityAnnotationCategory));

					AnnotationManager.AnnotationGroups.Add(group);
				}
			}
		}

		/// <summary>
		/// Creates a sub-annotation for each code, memo and quotation linked to the quotation that
		/// the filter lets through.
		/// </summary>
		private List<SubAnnotation> CreateSubAnnotations(Quotation quotation, bool isICAMode)
		{
			var subAnnotations = new List<SubAnnotation>();

			foreach (var link in quotation.IncomingLinks.ToList())
			{
				var subAnnotation = CreateLinkSubAnnotation(link, false, link.Source, isICAMode);
				if (subAnnotation != null) subAnnotations.Add(subAnnotation);
			}

			foreach (var link in quotation.OutgoingLinks.ToList())
			{
				var subAnnotation = CreateLinkSubAnnotation(link, true, link.Target, isICAMode);
				if (subAnnotation != null) subAnnotations.Add(subAnnotation);
			}

			return subAnnotations;
		}

		private SubAnnotation CreateLinkSubAnnotation(Link link, bool isOutgoing, Entity remoteEntity, bool isICAMode)
		{
			if (remoteEntity == null) return null;

			var filter = Filter?.GetPredicateForType(remoteEntity.GetType());
			if (filter != null && !filter(remoteEntity)) return null;

			switch (remoteEntity)
			{
				case Tag tag:
					return new TagSubAnnotation(link, isOutgoing, tag, isICAMode);
				case Memo memo:
					return new MemoSubAnnotation(link, isOutgoing, memo);
				case Quotation linkedQuotation:
					return new HyperlinkSubAnnotation(link, isOutgoing, linkedQuotation);
				default:
					return null;
			}
		}
	}
}

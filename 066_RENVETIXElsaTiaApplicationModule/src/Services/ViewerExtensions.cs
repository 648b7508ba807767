/*
 * Converts the viewer's on-screen annotations into printable annotation groups. For each quotation
 * group whose quotation has a PDF location, it takes the first full quotation annotation. It maps
 * each sub-annotation of that annotation to its printing counterpart of the same kind, keeping
 * their order, and yields one printing group per such quotation. One printing category, carrying
 * the entity and user icon flags, is shared by every group. Tag sub-annotations also receive
 * whether the project is in team mode.
 */
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentAnnotations = RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using PrintingAnnotations = RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Services
{
	internal static class ViewerExtensions
	{
		internal static IReadOnlyList<UI.Documents.Printing.Annotations.AnnotationGroup> GetPrintAnnotationGroups(this PDFDocumentViewer viewer)
		{
			AnnotationManager annotationManager = viewer.DocumentViewerHost.AnnotationManager;
			// The category's icon flags are copied once into a printing category that all groups
			// share.
			FullAnnotationCategory category = annotationManager.AnnotationProvider.FullAnnotationCategory as FullAnnotationCategory;
			PrintingAnnotations.AnnotationCategory annotationCat = new(category.ShowEntityIcons, category.ShowUserIcons);

			var groups = new List<UI.Documents.Printing.Annotations.AnnotationGroup>();

			var session = viewer.DocumentViewerHost?.Session;
			var teamServerMode = false;
			// Team mode stays false without a session and is true only when the project's TeamMode
			// flag bit is set.
			if(session != null)
				teamServerMode = (session.Project.ProjectFlags & Model.CoreModel.Project.ProjectFlagsEnum.TeamMode) != 0;

            foreach (QuotationAnnotationGroup qgroup in annotationManager.AnnotationGroups.OfType<QuotationAnnotationGroup>())
			{
				// Quotations without a PDF location are skipped entirely.
				if (qgroup != null && qgroup.Quotation.Location is Model.QuotationLocation.IPDFLocation)
				{
					// Only the first full quotation annotation of a group is used; a group without
					// one adds nothing.
					DocumentAnnotations.FullQuotationAnnotation fullQuotationAnnotation = qgroup.Annotations.OfType<DocumentAnnotations.FullQuotationAnnotation>().FirstOrDefault();

					if (fullQuotationAnnotation != null)
					{
						List<PrintingAnnotations.SubAnnotation> subAnnotations = new();

						foreach (var annotation in fullQuotationAnnotation.SubAnnotation)
						{
							if (annotation is DocumentAnnotations.TagSubAnnotation tagAnnotation)
							{
								// Only tag sub-annotations take the team mode flag.
								subAnnotations.Add(new PrintingAnnotations.TagSubAnnotation(tagAnnotation.Link, tagAnnotation.Tag, teamServerMode));
							}
							else if (annotation is DocumentAnnotations.MemoSubAnnotation memoAnnotation)
							{
								subAnnotations.Add(new PrintingAnnotations.MemoSubAnnotation(memoAnnotation.Link, memoAnnotation.Memo));
							}
							else if (annotation is DocumentAnnotations.HyperlinkSubAnnotation hyperlinkAnnotation)
							{
								subAnnotations.Add(new PrintingAnnotations.HyperlinkSubAnnotation(hyperlinkAnnotation.Link, hyperlinkAnnotation.Quotation));
							}
							else if (annotation is DocumentAnnotations.TagGroupSubAnnotation taggroupAnnotation)
							{
								subAnnotations.Add(new PrintingAnnotations.TagGroupSubAnnotation(taggroupAnnotation.TagGroup));
							}
							else if (annotation is DocumentAnnotations.MemoGroupSubAnnotation memogroupAnnotation)
							{
								subAnnotations.Add(new PrintingAnnotations.MemoGroupSubAnnotation(memogroupAnnotation.MemoGroup));
							}
                            else if (annotation is DocumentAnnotations.NetworkViewSubAnnotation nvAnnotation)
                            {
                                subAnnotations.Add(new PrintingAnnotations.NetworkViewSubAnnotation(nvAnnotation.NetworkView));
                            }
                            else
							{
								// Any sub-annotation kind not listed above throws, so no groups
								// are returned for any quotation.
								throw new NotImplementedException();
							}
						}

						PrintingAnnotations.FullQuotationAnnotation fullAnnotation = new(fullQuotationAnnotation.Quotation, annotationCat, subAnnotations);

						groups.Add(new UI.Documents.Printing.Annotations.AnnotationGroup(fullAnnotation));
					}
				}
			}

			// The list is empty when no quotation group qualifies.
			return groups;
		}
	}
}

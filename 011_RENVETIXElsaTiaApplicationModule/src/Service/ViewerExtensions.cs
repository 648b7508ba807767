/*
 * Turns the viewer's on-screen quotation annotations into the printing annotation model.
 * GetPrintAnnotationGroups reads the icon settings of the full annotation category and checks
 * whether the session's project carries the IcrProject flag. It then keeps just the quotation
 * groups whose location is graphic. Each kept group becomes a printing FullQuotationAnnotation,
 * with its sub-annotations copied type by type into their printing counterparts, and is wrapped in
 * an AnnotationGroup. The result keeps the manager's order.
 */
#region

using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using AnnotationCategory = RENVETIX.ElsaTia.UI.Documents.Printing.Annotations.AnnotationCategory;
using AnnotationGroup = RENVETIX.ElsaTia.UI.Documents.Printing.Annotations.AnnotationGroup;
using FullQuotationAnnotation = RENVETIX.ElsaTia.UI.Documents.Printing.Annotations.FullQuotationAnnotation;
using SubAnnotation = RENVETIX.ElsaTia.UI.Documents.Printing.Annotations.SubAnnotation;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Service
{
    internal static class ViewerExtensions
    {
        #region Methods

        internal static IReadOnlyList<AnnotationGroup> GetPrintAnnotationGroups(this GraphicsDocumentViewer viewer)
        {
            var manager = viewer.DocumentViewerHost.AnnotationManager;
            var fullCategoryBase = manager.AnnotationProvider.FullAnnotationCategory as FullAnnotationCategory;
            // The print category takes over only the entity and user icon switches from the
            // on-screen full category.
            var category = new AnnotationCategory(fullCategoryBase.ShowEntityIcons, fullCategoryBase.ShowUserIcons);
            var annotationGroups  = new List<AnnotationGroup>();
            var session = viewer.DocumentViewerHost?.Session as ProjectUiSession;
            // Stays false when the host's session is not a ProjectUiSession, and tag
            // sub-annotations are then built with false.
            bool icr = false;
            if (session != null)
            {
                // Bit test that is true only when every bit of IcrProject is set in the project
                // flags, whatever other flags are present.
                icr = (session.Project.ProjectFlags & RENVETIX.ElsaTia.Model.CoreModel.Project.ProjectFlagsEnum.IcrProject) == RENVETIX.ElsaTia.Model.CoreModel.Project.ProjectFlagsEnum.IcrProject;
            }
            // OfType skips other group kinds, and the location check drops quotations that do not
            // carry an IGraphicLocation.
            foreach (var quotationAnnotationGroup in manager.AnnotationGroups.OfType<QuotationAnnotationGroup>())
            {
                if (quotationAnnotationGroup != null && quotationAnnotationGroup.Quotation.Location is RENVETIX.ElsaTia.Model.QuotationLocation.IGraphicLocation)
                {
                    // Non-null for any group that reaches this point, since CreatePrintAnnotation
                    // returns null only for a null group.
                    var fullQuotationAnnotation = CreatePrintAnnotation(quotationAnnotationGroup, category, icr);
                    if (fullQuotationAnnotation != null)
                    {
                        var annotationGroup = CreateAnnotationGroup(fullQuotationAnnotation);
                        if (annotationGroup != null)
                        {
                            annotationGroups.Add(annotationGroup);
                        }
                    }
                }
            }
            return annotationGroups;
        }

        /// <summary>
        /// Takes the first on-screen FullQuotationAnnotation of the group and maps its
        /// sub-annotations in their original order. If the group has none, the result still carries
        /// the quotation and category, with an empty sub-annotation list.
        /// </summary>
        private static FullQuotationAnnotation CreatePrintAnnotation(QuotationAnnotationGroup quotationAnnotationGroup, AnnotationCategory category, bool icr)
        {
            if (quotationAnnotationGroup == null)
            {
                return null;
            }

            // Namespace-qualified to select the on-screen annotation type, because the alias at
            // the top maps FullQuotationAnnotation to the printing type.
            var annotation = quotationAnnotationGroup.Annotations.OfType<RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations.FullQuotationAnnotation>().FirstOrDefault();
            var subAnnotations = new List<SubAnnotation>();

            if (annotation != null)
            {
                // Each type test runs in turn, and the first match adds one printing counterpart.
                // Sub-annotations of any other type are left out.
                foreach (var subAnnotation in annotation.SubAnnotation)
                {
                    var tagAnnotation = subAnnotation as TagSubAnnotation;
                    if (tagAnnotation != null)
                    {
                        // Only tag sub-annotations receive the icr flag.
                        subAnnotations.Add(new RENVETIX.ElsaTia.UI.Documents.Printing.Annotations.TagSubAnnotation(tagAnnotation.Link, tagAnnotation.Tag, icr));
                    }
                    else
                    {
                        var commentAnnotation = subAnnotation as MemoSubAnnotation;
                        if (commentAnnotation != null)
                        {
                            subAnnotations.Add(new RENVETIX.ElsaTia.UI.Documents.Printing.Annotations.MemoSubAnnotation(commentAnnotation.Link, commentAnnotation.Memo));
                        }
                        else
                        {
                            var hyperlinkAnnotation = subAnnotation as HyperlinkSubAnnotation;
                            if (hyperlinkAnnotation != null)
                            {
                                subAnnotations.Add(new RENVETIX.ElsaTia.UI.Documents.Printing.Annotations.HyperlinkSubAnnotation(hyperlinkAnnotation.Link, hyperlinkAnnotation.Quotation));
                            }
                            else
                            {
                                var tagGroupAnnotation = subAnnotation as TagGroupSubAnnotation;
                                if (tagGroupAnnotation != null)
                                {
                                    subAnnotations.Add(new RENVETIX.ElsaTia.UI.Documents.Printing.Annotations.TagGroupSubAnnotation(tagGroupAnnotation.TagGroup));
                                }
                                else
                                {
                                    var commentGroupAnnotation = subAnnotation as MemoGroupSubAnnotation;
                                    if (commentGroupAnnotation != null)
                                    {
                                        subAnnotations.Add(new RENVETIX.ElsaTia.UI.Documents.Printing.Annotations.MemoGroupSubAnnotation(commentGroupAnnotation.MemoGroup));
                                    }
                                    else
                                    {
                                        var networkviewAnnotation = subAnnotation as NetworkViewSubAnnotation;
                                        if (networkviewAnnotation != null)
                                        {
                                            subAnnotations.Add(new RENVETIX.ElsaTia.UI.Documents.Printing.Annotations.NetworkViewSubAnnotation(networkviewAnnotation.NetworkView));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            var fullQuotationAnnotation = new FullQuotationAnnotation(quotationAnnotationGroup.Quotation, category, subAnnotations);
            return fullQuotationAnnotation;
        }

        /// <summary>
        /// Wraps the annotation in a new printing group, so each quotation gets one group.
        /// </summary>
        private static AnnotationGroup CreateAnnotationGroup(FullQuotationAnnotation fullQuotationAnnotation)
        {
            AnnotationGroup annotationGroup = new AnnotationGroup(fullQuotationAnnotation);
            return annotationGroup;
        }

        #endregion
    }
}

/*
 * Converts the viewer's on-screen annotation groups into print annotation groups for the text
 * print path. For each quotation group with a text location, it resolves the location to a
 * document range through the viewer's position table and takes the group's first full quotation
 * annotation. It maps each sub-annotation kind to its print counterpart and pairs the result with
 * a fixed start and length range. Icon visibility comes from the provider's full annotation
 * category, and tag sub-annotations are flagged when the project uses intercoder reliability.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraRichEdit.API.Native;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Annotations;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using PrintAnnotations = RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Service
{
    internal static class TextDocumentViewerExtensions
    {
        /// <summary>
        /// Skips groups that are not quotation groups, have no text location, resolve to no range
        /// or hold no FullQuotationAnnotation; the result keeps the manager's order and is empty
        /// when nothing qualifies.
        /// </summary>
        internal static IReadOnlyList<PrintAnnotations.AnnotationGroup> GetPrintAnnotationGroups (this TextDocumentViewer3 viewer)
        {
            var annotationManager = viewer.DocumentViewerHost.AnnotationManager;
            var table = viewer.DocumentPositionTable;

            var fac = annotationManager.AnnotationProvider.FullAnnotationCategory as FullAnnotationCategory;
            // One category instance with the two icon flags is shared by every returned
            // annotation.
            var category = new PrintAnnotations.AnnotationCategory (fac.ShowEntityIcons, fac.ShowUserIcons);

            var groups = new List<PrintAnnotations.AnnotationGroup>();
            var session = viewer.DocumentViewerHost?.Session;
            // Stays false when there is no session; otherwise it is true only if the project has
            // the IntercoderReliability flag, and it is passed to every print TagSubAnnotation.
            bool isTag = false;
            if (session != null)
            {
                isTag = session.Project.ProjectFlags.HasFlag (RENVETIX.ElsaTia.Model.CoreModel.Project.ProjectFlagsEnum.IntercoderReliability);
            }
            foreach (var group in annotationManager.AnnotationGroups)
            {
                if (group is QuotationAnnotationGroup qgroup
                    && qgroup.Location is RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation tloc)
                {
                    var range = table.SavedContent.GetDocumentRange (tloc);
                    if (range != null)
                    {
                        // Only the first FullQuotationAnnotation of a group is used; any further
                        // ones are ignored.
                        if (group.Annotations.OfType<FullQuotationAnnotation>().FirstOrDefault() is FullQuotationAnnotation an)
                        {
                            var subAnnotations = new List<PrintAnnotations.SubAnnotation>();
                            foreach (var subAnnotation in an.SubAnnotation)
                            {
                                // Six sub-annotation kinds are mapped one to one; any other kind
                                // throws NotImplementedException, which propagates out of the
                                // whole conversion.
                                if (subAnnotation is TagSubAnnotation tag)
                                {
                                    subAnnotations.Add (new PrintAnnotations.TagSubAnnotation (tag.Link, tag.Tag, isTag));
                                }
                                else if (subAnnotation is MemoSubAnnotation memo)
                                {
                                    subAnnotations.Add (new PrintAnnotations.MemoSubAnnotation (memo.Link, memo.Memo));
                                }
                                else if (subAnnotation is HyperlinkSubAnnotation hyperlink)
                                {
                                    subAnnotations.Add (new PrintAnnotations.HyperlinkSubAnnotation (hyperlink.Link, hyperlink.Quotation));
                                }
                                else if (subAnnotation is TagGroupSubAnnotation tagGroup)
                                {
                                    subAnnotations.Add (new PrintAnnotations.TagGroupSubAnnotation (tagGroup.TagGroup));
                                }
                                else if (subAnnotation is MemoGroupSubAnnotation memoGroup)
                                {
                                    subAnnotations.Add (new PrintAnnotations.MemoGroupSubAnnotation (memoGroup.MemoGroup));
                                }
                                else if (subAnnotation is NetworkViewSubAnnotation nv)
                                {
                                    subAnnotations.Add (new PrintAnnotations.NetworkViewSubAnnotation (nv.NetworkView));
                                }
                                else
                                {
                                    throw new System.NotImplementedException();
                                }
                            }
                            var annotation = new UI.Documents.Printing.Annotations.FullQuotationAnnotation (qgroup.Quotation, category, subAnnotations);
                            // The range is stored as plain integers, for example a range starting
                            // at position 120 with length 35 becomes FixedRange(120, 35).
                            groups.Add (new TextAnnotationGroup (new FixedRange (range.Start.ToInt(), range.Length), annotation));
                        }
                    }
                }
            }

            return groups;
        }
    }
}

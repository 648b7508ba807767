/*
 * Turns the annotations in a PDF that is being added into quotations. Execute first checks the
 * work item, then reads the annotations of every page from the file. It then loads the stored page
 * model of the document's medium. For each annotation it chooses either a text location (a range
 * of character indices) or a graphic location (a page rectangle), and passes that to the base
 * step's quotation, comment and coding calls. Text ranges come from matching the page's character
 * rectangles against the annotation's areas. Large index gaps, or a single drawn box whose height
 * does not match the text, fall back to a graphic location.
 */
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Rect = System.Windows.Rect;
using RectConverter = RENVETIX.ElsaTia.Common.Geometry.RectConverter;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.AddDocuments
{
    /// <summary>
    /// A <see cref="PipelineStep"/> which extracts <see cref="Quotation"/>s from annotations within the PDF document.
    /// </summary>
    public class ExtractAnnotationStep : ExtractDocumentInformationStep
    {
        /// <summary>
        /// Session and WorkItem must be assigned before the helpers run, because
        /// ExtractAnnotationsFromPdf and CreateEntities read them instead of taking parameters.
        /// </summary>
        protected override void Execute(CoreFramework.WorkflowPipeline.PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item)
        {
            if (!ShouldProcess(item))
            {
                return;
            }

            Session = pipelineInstance.Parameters.Session;
            WorkItem = item;
            List<PdfAnnotationModel> extractAnnotationsFromPdf = ExtractAnnotationsFromPdf();
            // An empty list means either no annotations or no loadable PDF, and in both cases
            // nothing is created.
            if (extractAnnotationsFromPdf.Any())
            {
                CreateEntities(extractAnnotationsFromPdf, pipelineInstance.Parameters.WorkUnit);
            }
        }

        /// <summary>
        /// Only items that are not cancelled, have a requested path and list PDF among their
        /// proposed content types are processed.
        /// </summary>
        private bool ShouldProcess(SingleDocumentWorkItem workItem)
        {
            if (workItem.Status == Status.Cancelled)
            {
                return false;
            }
            if (string.IsNullOrEmpty(workItem.RequestedFilePath))
            {
                return false;
            }

            return workItem.ProposedMediaContentTypes.Any(type => type == MediaContentType.Document_PDF);
        }

        /// <summary>
        /// Reads from WorkItem.FilePath, not the requested path. Annotations are collected page by
        /// page in page order. A missing factory or an unloadable document yields an empty list
        /// rather than an error.
        /// </summary>
        private List<PdfAnnotationModel> ExtractAnnotationsFromPdf()
        {
            List<PdfAnnotationModel> annotations = new();

            PdfFactory? factory = PdfFactory.Current;
            if (factory == null)
            {
                return annotations;
            }
            IPdfNativeDocument? document = factory.LoadDocument(WorkItem.FilePath);
            if (document == null)
            {
                return annotations;
            }

            foreach (IPdfNativePage page in document.GetPages())
            {
                List<PdfAnnotationModel> pageAnnotations = page.GetAnnotations();
                if (pageAnnotations.Any())
                {
                    annotations.AddRange(pageAnnotations);
                }
            }

            return annotations;
        }

        /// <summary>
        /// Quotations need the stored page model of the medium, not the native document read
        /// earlier. If either the medium or that model is missing, no annotation is processed.
        /// </summary>
        private void CreateEntities(List<PdfAnnotationModel> pdfModels, WorkUnit wu)
        {
            Medium? medium = WorkItem.Document?.Medium;
            if (medium == null)
            {
                return;
            }
            MediaAccessor mediaAccessor = new(Session, medium);
            LoadPDFDocumentModelAction loadDocumentModelAction = new(mediaAccessor, Session);
            Common.Pdf.Model.CompactPdfDocument? loadedPages = loadDocumentModelAction.Execute(wu);
            if (loadedPages == null)
            {
                return;
            }

            foreach (PdfAnnotationModel pdfModel in pdfModels)
            {
                // Page numbers are 1-based, so a number equal to the page count is still valid.
                // For example, with 3 loaded pages an annotation on page 3 uses index 2, while one
                // on page 4 is skipped.
                if (pdfModel == null || pdfModel.Page == null || loadedPages.Pages.Count < pdfModel.Page.Number)
                {
                    continue;
                }
                Location? location = null;
                PdfModelPage pdfPage = loadedPages.Pages[pdfModel.Page.Number - 1];

                DebugRectangles(pdfPage, pdfModel);

                // Markup types (highlight, squiggly, strike-out, underline) and annotations
                // flagged as possibly overlaying text first try to resolve to text. Everything
                // else becomes a rectangle on the page.
                if (pdfModel.MayOverlayText || ShouldTextlocationGenerated(pdfModel))
                {
                    List<Interval>? textIntervals = GetTextIntervals(pdfPage, pdfModel);
                    if (textIntervals == null || !textIntervals.Any())
                    {
                        // No text marked => we want a geometric Quotation.
                        location = CreateGraphicsLocation(pdfModel, pdfPage);
                    }
                    else if (HasLongGaps(textIntervals))
                    {
                        // Text gaps which are too big indicate, that the annotation emcompasses more than the selected text.
                        location = CreateGraphicsLocation(pdfModel, pdfPage);
                    }
                    else
                    {
                        // Create a text quotation.
                        location = CreateTextLocation(textIntervals, pdfPage);
                    }
                }
                else
                {
                    location = CreateGraphicsLocation(pdfModel, pdfPage);
                }

                // At this point only CreateTextLocation can have produced null, which happens when
                // its computed start lies past its end.
                if (location == (Location?)null)
                {
                    continue;
                }

                // For a duplicate quotation, the annotation's content is not added again as a
                // comment, but coding still happens whenever Content is non-null, even if it is
                // empty.
                Quotation? quotation = CreateQuotation(location, wu, out bool isDuplicate);
                if (quotation != null && pdfModel.Page != null && pdfModel.Content != null)
                {
                    if (pdfModel.Content.Any() && !isDuplicate)
                    {
                        // Create comment from content.
                        CreateComment(quotation, pdfModel.Content, wu);
                    }
                    CreateCoding(quotation, wu);
                }
            }
        }

        /// <summary>
        /// These are the text-markup annotation types. They also always take the
        /// first-to-last-index branch in GetTextIntervals.
        /// </summary>
        bool ShouldTextlocationGenerated(PdfAnnotationModel model)
        {
            switch (model.AnnotationType)
            {
                case PdfAnnotationType.Highlight:
                case PdfAnnotationType.Squiggly:
                case PdfAnnotationType.StrikeOut:
                case PdfAnnotationType.Underline:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Expects intervals sorted by FirstIndex. The range runs from the first interval's start
        /// to the last interval's end, shifted from 0-based to 1-based and clamped to the character
        /// count. Example: intervals [4,9] and [12,20] on a page of 100 characters give 5..21.
        /// </summary>
        PDFTextLocation? CreateTextLocation(List<Interval> textIntervals, PdfModelPage page)
        {
            Interval first = textIntervals.First();
            Interval last = textIntervals.Last();
            int start = first.FirstIndex + 1;
            int end = Math.Min(last.LastIndex + 1, page.CharacterRectangles.Length);
            if (start > end)
            {
                return null;
            }

            return new PDFTextLocation(page.Number, start, page.Number, end);
        }

        /// <summary>
        /// Uses the annotation's overall bounding rectangle, not its individual areas.
        /// </summary>
        PDFGraphicLocation CreateGraphicsLocation(PdfAnnotationModel pdfModel, PdfModelPage page)
        {
            return new PDFGraphicLocation(page.Number, pdfModel.Rectangle);
        }

        /// <summary>
        /// Returns the first existing tag that matches the naming rule in the project's global code
        /// scope. Only when none exists is a code tag created through GetOrCreateTagAction,
        /// authored by the current user.
        /// </summary>
        protected override Tag CreateCode(WorkUnit wu)
        {
            string code = (string)UiStrings.ExtractAnnotationStep__Imported_annotation.UiString();
            TagNamingRule rule = TagNamingRule.WithGlobalCodeScope(Session.Project, null);
            rule.Name = (string)UiStrings.ExtractAnnotationStep__PDF_Annotation.UiString();
            if (rule.FirstExistingEntityIfAny() is not Tag tag)
            {
                GetOrCreateTagAction createTagAction = new(Session, code, null, TagType.Code, TagTypes.Codes, EffectiveType.Independent, EffectiveTypes.Independents);
                createTagAction.Author = Session.CurrentUser;
                tag = createTagAction.Execute(wu);
            }
            return tag;
        }

        /// <summary>
        /// For each area, scans every character rectangle on the page and keeps the indices of
        /// those lying inside the area. That area then contributes one interval from its first to
        /// its last matched index. Returning null, instead of an empty list, still ends in a
        /// graphic location in CreateEntities.
        /// </summary>
        private List<Interval>? GetTextIntervals(PdfModelPage page, PdfAnnotationModel pdfModel)
        {
            List<Interval> intervals = new();
            foreach (Common.Geometry.Rect area in pdfModel.Areas)
            {
                int index = 0;
                List<int> indices = new();
                List<Rect> characterRects = new();
                // The inner lists are rebuilt per area, so deduplication and IsTextAnnotation only
                // ever see the characters of the current area.
                for (; index < page.CharacterRectangles.Length; index++)
                {
                    Rect characterRect = RectConverter.Convert(page.CharacterRectangles[index]);
                    if (AnnotationContainsArea(RectConverter.Convert(area), characterRect))
                    {
                        // A character box identical to one already matched is counted once, so
                        // duplicated glyph boxes do not add indices.
                        if (!characterRects.Contains(characterRect))
                        {
                            indices.Add(index);
                            characterRects.Add(characterRect);
                        }
                    }
                }
                if (indices.Any())
                {
                    switch (pdfModel.AnnotationType)
                    {
                        case PdfAnnotationType.Underline:
                        case PdfAnnotationType.Squiggly:
                        case PdfAnnotationType.Highlight:
                        case PdfAnnotationType.StrikeOut:
                            index = indices.First();
                            int last = indices.Last();
                            intervals.Add(new Interval(index, last));
                            break;

                        default:
                            // A single drawn box that does not fit the text height aborts the
                            // whole annotation. With several areas the height check is skipped.
                            if (pdfModel.Areas.Count == 1)
                            {
                                // Single Rectangle.
                                if (IsTextAnnotation(pdfModel, characterRects))
                                {
                                    index = indices.First();
                                    int last1 = indices.Last();
                                    intervals.Add(new Interval(index, last1));
                                    // Annotation height roughly equals character height => actual Text annotation.
                                }
                                else
                                {
                                    // Not a textual annotation, but word or other random annotation, drawn by the user.
                                    return null;
                                }
                            }
                            else
                            {
                                // Multiple Ractangles.
                                index = indices.First();
                                int last2 = indices.Last();
                                intervals.Add(new Interval(index, last2));
                            }
                            break;
                    }
                }
            }
            // Areas may arrive in any order. HasLongGaps and CreateTextLocation both rely on
            // ascending FirstIndex.
            return intervals.OrderBy(i => i.FirstIndex).ToList();
        }

        /// <summary>
        /// Rounds to whole units and drops repeats, so 11.6 and 12.4 both become a single 12.
        /// </summary>
        List<int> CreateCharacterHeights(List<Rect> rectangles)
        {
            HashSet<int> heights = new();
            foreach (Rect rect in rectangles)
            {
                heights.Add((int)Math.Round(rect.Height));
            }
            return heights.ToList();
        }

        /// <summary>
        /// A box counts as text when its rounded height is within 3 units of any matched character
        /// height. Example: a box 14.4 high rounds to 14; with character heights {12, 20}, |12 -
        /// 14| = 2 is below 4, so it counts as text.
        /// </summary>
        bool IsTextAnnotation(PdfAnnotationModel pdfModel, List<Rect> rectangles)
        {
            List<int> characterHeights = CreateCharacterHeights(rectangles);
            int annotationHeight = (int)Math.Round(pdfModel.Rectangle.Height);
            return characterHeights.Any(h => Math.Abs(h - annotationHeight) < 4);
        }

        /// <summary>
        /// Returns true when the character box lies fully inside the annotation box after rounding
        /// every edge, which tolerates sub-half-unit offsets. Example: area 10,20-100,40 contains
        /// character 10.4,20.3-15,39.6, because it rounds to 10,20-15,40. Zero-height characters
        /// never match.
        /// </summary>
        private bool AnnotationContainsArea(Rect annotationRect, Rect characterRect)
        {
            if (characterRect.Height == 0)
            {
                return false;
            }

            int left = (int)Math.Round(annotationRect.Left);
            int top = (int)Math.Round(annotationRect.Top);
            int right = (int)Math.Round(annotationRect.Right);
            int bottom = (int)Math.Round(annotationRect.Bottom);

            int charLeft = (int)Math.Round(characterRect.Left);
            int charTop = (int)Math.Round(characterRect.Top);
            int charRight = (int)Math.Round(characterRect.Right);
            int charBottom = (int)Math.Round(characterRect.Bottom);

            return left <= charLeft && top <= charTop && right >= charRight && bottom >= charBottom;
        }

        /// <summary>
        /// Gaps are measured in character indices between the end of one interval and the start of
        /// the next. Example: [0,5] then [17,30] gives 17 - 5 = 12, which is more than 10, so the
        /// annotation becomes graphic. A single interval, or none, reports no gap.
        /// </summary>
        private bool HasLongGaps(List<Interval> textIntervals)
        {
            if (textIntervals.Count == 1)
            {
                return false;
            }

            // -1 marks that no previous interval has been seen yet.
            int last = -1;
            foreach (Interval interval in textIntervals)
            {
                if (last == -1)
                {
                    last = interval.LastIndex;
                }
                else
                {
                    if (interval.FirstIndex - last > 10)
                    {
                        return true;
                    }
                    last = interval.LastIndex;
                }
            }
            return false;
        }
        /// <summary>
        /// Builds a text dump listing each area and each character rectangle with 1-based numbers.
        /// Each character line also shows the area it matches, using the same containment test as
        /// GetTextIntervals.
        /// </summary>
        string DebugRectangles(PdfModelPage page, PdfAnnotationModel pdfModel)
        {
            StringWriter writer = new();
            int index = 0;
            writer.WriteLine(string.Format("Annotation: {0}".NlsNeutral(), pdfModel.AnnotationType.ToString()));
            int areaIndex = 0;
            foreach (Common.Geometry.Rect rect in pdfModel.Areas)
            {
                areaIndex++;
                int left = (int)Math.Round(rect.Left);
                int top = (int)Math.Round(rect.Top);
                int right = (int)Math.Round(rect.Right);
                int bottom = (int)Math.Round(rect.Bottom);
                int height = (int)Math.Round(rect.Height);
                writer.WriteLine(string.Format("Area {0}: \t{1}@{2} - {3}@{4} - {5}".NlsNeutral(), areaIndex, left, top, right, bottom, height));
            }

            writer.WriteLine("".NlsNeutral());
            index = 0;
            PdfCharacterInfo[] infos = page.CharacterInfos;
            foreach (Common.Geometry.Rect rect in page.CharacterRectangles)
            {
                index++;
                int left = (int)Math.Round(rect.Left);
                int top = (int)Math.Round(rect.Top);
                int right = (int)Math.Round(rect.Right);
                int bottom = (int)Math.Round(rect.Bottom);
                int height = (int)Math.Round(rect.Height);
                writer.Write(string.Format("{0}: \t{1}@{2} - {3}@{4} - {5}".NlsNeutral(), index, left, top, right, bottom, height));
                // CharacterInfos may be shorter than CharacterRectangles, so the character itself
                // is printed only where an entry exists.
                if (index <= infos.Length)
                {
                    PdfCharacterInfo info = infos[index - 1];
                    writer.Write("\t{0}".NlsNeutral(), info.Character);
                }
                int match = GetMatch(pdfModel, RectConverter.Convert(rect));
                if (match >= 0)
                {
                    writer.WriteLine(string.Format("\t\tMatch {0}".NlsNeutral(), match));
                }
                else
                {
                    writer.WriteLine("".NlsNeutral());
                }
            }
            return writer.ToString();
        }
        /// <summary>
        /// Returns the 1-based number of the first area that contains the character, or -1 when no
        /// area does.
        /// </summary>
        int GetMatch(PdfAnnotationModel pdfModel, Rect characterRect)
        {
            int index = 0;
            foreach (Common.Geometry.Rect area in pdfModel.Areas)
            {
                index++;
                if (AnnotationContainsArea(RectConverter.Convert(area), characterRect))
                {
                    return index;
                }
            }
            return -1;
        }
    }
}

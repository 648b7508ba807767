/*
 * Describes one annotation read from a page: its type, subject, color, text content, a bounding
 * rectangle and optional sub-areas. The constructor drops any content entry that contains an XFA
 * data namespace string. PdfPage.GetAnnotations later sets Page and replaces Rectangle and Areas
 * with clipped logical coordinates. OverlappsArea and ToString read those values.
 */
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace RENVETIX.ElsaTia.PDF {
    public class PDFAnnotationModel {
        /// <summary>
        /// The constructor leaves this null. ToString reads Page.Number, so it throws
        /// NullReferenceException until this is set.
        /// </summary>
        public IPdfPage Page { get; set; }
        public string AnnotationSubject { get; private set; }
        public bool MayOverlayText { get; private set; }
        public bool IsSupportedAnnotytion { get; private set; }
        public Rect Rectangle { get; set; }
        /// <summary>
        /// Starts empty. AddArea fills it, and PdfPage.GetAnnotations replaces it wholesale.
        /// </summary>
        public List<Rect> Areas { get; set; }
        public RgbColorValue ColorValue { get; private set; }
        public PDFAnnotationType AnnotationType { get; private set; }
        public List<string> Content { get; private set; }
        /// <summary>
        /// content must not be null, because EnsurePlainText enumerates it at once. The list is
        /// kept by reference and filtered in place, so the caller's list loses the removed entries
        /// too.
        /// </summary>
        public PDFAnnotationModel(PDFAnnotationType annotationType, bool mayOverlayText, bool isSupported, Rect area, RgbColorValue color, string subject, List<string> content) {
            AnnotationType = annotationType;
            MayOverlayText = mayOverlayText;
            IsSupportedAnnotytion = isSupported;
            Rectangle = area;
            ColorValue = color;
            Content = content;
            AnnotationSubject = subject;
            Areas = new List<Rect>();
            EnsurePlainText();
        }
        /// <summary>
        /// Width and height are absolute differences, so the corners may come in either vertical
        /// order, and the rectangle is anchored at (left, top) as given. Example: left 10, top 700,
        /// right 110, bottom 680 gives Rect(10, 700, 100, 20).
        /// </summary>
        public void AddArea(float left, float top, float rigth, float bottom) {
            var Width = Math.Abs(rigth - left);
            var Height = Math.Abs(top - bottom);
            Areas.Add(new Rect(left, top, Width, Height));
        }
        private void EnsurePlainText() {
            // Matches are collected first and removed afterwards, because removing from Content
            // inside its own foreach would throw InvalidOperationException. Each duplicate match
            // is listed separately and each Remove takes one occurrence, so all duplicates go.
            var removes = new List<string>();
            foreach (var item in Content) {
                if (item.IndexOf("http://www.xfa.org/schema/xfa-data/1.0/".NlsNeutral()) != -1) {
                    removes.Add(item);
                }
            }
            foreach (var remove in removes) {
                Content.Remove(remove);
            }

        }
        /// <summary>
        /// With MayOverlayText set, this is true when at least one area has positive width and
        /// height; an annotation with no areas gives false. Otherwise it is true only when
        /// Rectangle itself has positive width and height.
        /// </summary>
        public bool OverlappsArea {
            get {
                if (MayOverlayText) {
                    return Areas.Any(a => { return a.Width > 0 && a.Height > 0; });
                } else {
                    if (Rectangle.Width > 0) {
                        return Rectangle.Height > 0;
                    } else {
                        return false;
                    }
                }
            }
        }
        public override string ToString() {
            var sw = new System.IO.StringWriter();
            // Coordinates are rounded to whole numbers for display. Math.Round rounds halves to
            // even, so 2.5 prints as 2.
            var left = (int)Math.Round(Rectangle.Left);
            var top = (int)Math.Round(Rectangle.Top);
            var right = (int)Math.Round(Rectangle.Right);
            var bottom = (int)Math.Round(Rectangle.Bottom);
            var width = (int)Math.Round(Rectangle.Width);
            var height = (int)Math.Round(Rectangle.Height);
            var color = string.Format("(Red: {0}, Green: {1}, Blue: {2})".NlsNeutral(), ColorValue.Red, ColorValue.Green, ColorValue.Blue);
            sw.Write("Page: ".NlsNeutral());
            sw.Write(Page.Number);
            sw.Write(" Type: ".NlsNeutral());
            sw.Write(AnnotationType);
            sw.Write(" Code: ".NlsNeutral());
            sw.Write(AnnotationSubject);
            sw.Write(" Color: ".NlsNeutral());
            sw.WriteLine(color);
            sw.WriteLine("Rectangle: Left = {0}, Top = {1}, Right = {2}, Bottom = {3}, Width = {4}, Height = {5}".NlsNeutral(),
                left, top, right, bottom, width, height);
            foreach (var c in Content) {
                sw.WriteLine("Content: {0}".NlsNeutral(), c);
            }
            // Sub-areas print their corners only, without width and height.
            foreach (var r in Areas) {
                left = (int)Math.Round(r.Left);
                top = (int)Math.Round(r.Top);
                right = (int)Math.Round(r.Right);
                bottom = (int)Math.Round(r.Bottom);
                sw.WriteLine("Rectangle: Left = {0}, Top = {1}, Right = {2}, Bottom = {3}".NlsNeutral(),
                    left, top, right, bottom);

            }
            return sw.ToString();
        }
    }
}

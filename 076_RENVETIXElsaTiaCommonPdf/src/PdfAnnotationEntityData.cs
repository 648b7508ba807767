/*
 * Holds one annotation's type, overlay flag, area, color, subject and text lines as a plain
 * record; PdfAnnotationHelper builds one from each PdfAnnotationModel and never passes a null
 * content list.
 */
using RENVETIX.ElsaTia.Common.Geometry;
using System.Collections.Generic;
using System.Windows;
using Rect = RENVETIX.ElsaTia.Common.Geometry.Rect;

namespace RENVETIX.ElsaTia.Common.Pdf;

public class PdfAnnotationEntityData
{
    public PdfAnnotationType AnnotationType { get; set; }
    public bool MayOverlayText { get; set; }
    public Rect Rectangle { get; set; }
    public RgbColorValue Color { get; set; }
    public string AnnotationSubject { get; private set; }
    public List<string> Content { get; private set; }

    public PdfAnnotationEntityData(PdfAnnotationType annotationType, bool mayOverlayText,
                                   Rect area, RgbColorValue color, string subject, List<string> content)
    {
        AnnotationType = annotationType;
        MayOverlayText = mayOverlayText;
        // The area becomes Rectangle unchanged, so it stays in whatever coordinate space the
        // caller's rectangle uses.
        Rectangle = area;
        Color = color;
        AnnotationSubject = subject;
        Content = content;
    }
}

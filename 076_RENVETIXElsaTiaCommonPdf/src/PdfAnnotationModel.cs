/*
 * Carries one annotation read from a PDF page: its type, subject, color, text lines, main
 * rectangle and the areas it covers. The constructor seeds Areas with the main rectangle and
 * strips XFA data entries from Content, and AddArea can append further areas.
 * PdfNativePage.GetAnnotations later sets Page, converts and clips Rectangle, and replaces Areas.
 * OverlapsArea and ToString read the resulting geometry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Pdf;

/// <summary>
/// This class is a data model that is used to get information from Pdf Annotations.
/// </summary>
public class PdfAnnotationModel
{
    public PdfAnnotationModel(PdfAnnotationType annotationType, bool mayOverlayText, bool isSupported, Geometry.Rect area, RgbColorValue color,
                              string subject, List<string> content)
    {
        AnnotationType = annotationType;
        MayOverlayText = mayOverlayText;
        IsSupportedAnnotation = isSupported;
        Rectangle = area;
        ColorValue = color;
        Content = content;
        AnnotationSubject = subject;
        // Areas starts with the constructor rectangle as its first entry, so a model with no added
        // areas still has one area for OverlapsArea to test.
        Areas = new List<Geometry.Rect>();
        Areas.Add(Rectangle);
        // Runs last so that Content is already assigned; it edits the caller's list in place.
        this.EnsurePlainText();
    }

    public IPdfNativePage Page { get; set; }
    public string AnnotationSubject { get; private set; }
    public bool MayOverlayText { get; private set; }
    public bool IsSupportedAnnotation { get; private set; }
    public Geometry.Rect Rectangle { get; set; }
    public List<Geometry.Rect> Areas { get; set; }
    public RgbColorValue ColorValue { get; private set; }
    public PdfAnnotationType AnnotationType { get; private set; }
    public PdfAnnotationModel RelatedAnnotation { get; set; }
    public List<string> Content { get; private set; }

    public void AddArea(float left, float top, float rigth, float bottom)
    {
        // Width and height are absolute differences, so corner order does not matter, but the
        // location is always (left, top) as given: left 10, top 50, right 30, bottom 20 gives
        // Rect(10, 50, 20, 30).
        double width = Math.Abs(rigth - left);
        double height = Math.Abs(top - bottom);

        // Nothing is added when Areas has been set to null.
        Areas?.Add(new Geometry.Rect(left, top, width, height));
    }

    private void EnsurePlainText()
    {
        if (Content == null)
            return;

        // Matches are collected first and removed in a second pass because removing from Content
        // while enumerating it would throw; duplicates are each collected, so every copy is
        // removed.
        List<string> itemsToDelete = new List<string>();

        foreach (string item in Content)
        {
            if (item.IndexOf("http://www.xfa.org/schema/xfa-data/1.0/".NlsNeutral()) != -1)
            {
                itemsToDelete.Add(item);
            }
        }

        foreach (string item in itemsToDelete)
        {
            Content.Remove(item);
        }
    }

    public bool OverlapsArea
    {
        get
        {
            //The MayOverlayText property is a flag that indicates whether the annotation should be checked for overlap with the given area or not.
            if (MayOverlayText == true)
            {
                // The Areas property is a collection of the rectangular areas that are covered by the annotation.
                if (Areas != null)
                {
                    // The Any function is used to check if any of the areas in the collection have a width and a height greater than zero
                    return Areas.Any(a => a.Width > 0 && a.Height > 0);
                }
                else
                    return false;
            }
            else
            {
                // Without the overlay flag only the main rectangle counts, whatever the extra
                // areas hold.
                if (Rectangle.Width > 0 && Rectangle.Height > 0)
                    return true;
                else
                    return false;
            }
        }
    }

    public override string ToString()
    {
        StringWriter writer = new StringWriter();

        // Values are rounded to whole numbers for display only; the model keeps its own values.
        int left = (int)Math.Round(Rectangle.Left);
        int top = (int)Math.Round(Rectangle.Top);
        int right = (int)Math.Round(Rectangle.Right);
        int bottom = (int)Math.Round(Rectangle.Bottom);
        int width = (int)Math.Round(Rectangle.Width);
        int height = (int)Math.Round(Rectangle.Height);

        string color = string.Format("(Red: {0}, Green: {1}, Blue: {2})".NlsNeutral(), ColorValue.Red, ColorValue.Green, ColorValue.Blue);

        writer.Write("Page: ".NlsNeutral());
        // When Page is unset, nothing is written after the label.
        writer.Write(Page?.Number);

        writer.Write(" Type: ".NlsNeutral());
        writer.Write(AnnotationType.ToString());

        writer.Write(" Code: ".NlsNeutral());
        writer.Write(AnnotationSubject);

        writer.Write(" Color: ".NlsNeutral());
        writer.WriteLine(color);

        writer.WriteLine(string.Format("Rectangle: Left = {0}, Top = {1}, Right = {2}, Bottom = {3}, Width = {4}, Height = {5}".NlsNeutral(), left, top, right, bottom, width, height));
        if (Content != null)
        {
            foreach (string item in Content)
            {
                writer.WriteLine(string.Format("Content: {0}".NlsNeutral(), item));
            }
        }

        // These lines list corners only; after PdfNativePage.GetAnnotations they show clipped
        // logical rectangles, and before that the first one is the constructor rectangle.
        if (Areas != null)
        {
            foreach (Geometry.Rect area in Areas)
            {
                left = (int)Math.Round(area.Left);
                top = (int)Math.Round(area.Top);
                right = (int)Math.Round(area.Right);
                bottom = (int)Math.Round(area.Bottom);

                writer.WriteLine(string.Format("Rectangle: Left = {0}, Top = {1}, Right = {2}, Bottom = {3}".NlsNeutral(), left, top, right, bottom));
            }
        }

        return writer.ToString();
    }
}

/*
 * Holds the data read for one PDF annotation as a value type: its native handle, value type,
 * subtype, rectangle, color, text content and linked annotation. Equality and hashing combine all
 * seven properties, and GetAnnotationType maps the raw subtype code onto PdfAnnotationType.
 */
using System;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf;

namespace RENVETIX.ElsaTia.Common.Pdf.Provider
{
    internal struct PdfiumProviderAnnotationObject
    {
        public FPDF_ANNOTATION Annotation { get; }

        public int ValueType { get; }

        public int Subtype { get; set; }

        public FS_RECTF AnnotationRect { get; set; }

        public RgbColorValue Color { get; internal set; }

        public string Content { get; set; }

        public IntPtr LinkedAnnotation { get; set; }

        public PdfiumProviderAnnotationObject(FPDF_ANNOTATION annotation, int valueType, int subtype, FS_RECTF annotationRect, IntPtr linkedAnnotation, string content)
        {
            Annotation = annotation;
            ValueType = valueType;
            Subtype = subtype;
            AnnotationRect = annotationRect;
            LinkedAnnotation = linkedAnnotation;
            // Color is not a constructor argument: it starts as black, RgbColorValue(0, 0, 0), and
            // only code in this assembly can replace it through the internal setter.
            Color = new RgbColorValue(0, 0, 0);
            Content = content;
        }

        public PdfAnnotationType GetAnnotationType()
        {
            PdfAnnotationType result;
            try
            {
                // The raw native subtype code is cast straight to the enum, so the enum's
                // numbering has to follow the native subtype codes; on an exception the method
                // returns Unknown.
                result = (PdfAnnotationType)Subtype;
            }
            catch (Exception)
            {
                return PdfAnnotationType.Unknown;
            }

            return result;
        }
        /// <summary>
        /// Goes through Equals(object), so the right operand is boxed on each comparison.
        /// </summary>
        public static bool operator ==(PdfiumProviderAnnotationObject left, PdfiumProviderAnnotationObject right) => left.Equals(right);

        public static bool operator !=(PdfiumProviderAnnotationObject left, PdfiumProviderAnnotationObject right) => !(left == right);

        public override bool Equals(object? obj)
        {
            if (!(obj is PdfiumProviderAnnotationObject))
            {
                return false;
            }

            PdfiumProviderAnnotationObject pdfiumProviderAnnotationObject = (PdfiumProviderAnnotationObject)obj;
            // Annotation handles are compared by raw value and Content with string equality, so
            // two null contents count as equal.
            return Annotation.GetHandle() == pdfiumProviderAnnotationObject.Annotation.GetHandle() && ValueType == pdfiumProviderAnnotationObject.ValueType && Subtype == pdfiumProviderAnnotationObject.Subtype && AnnotationRect.Equals(pdfiumProviderAnnotationObject.AnnotationRect) && Color.Equals(pdfiumProviderAnnotationObject.Color) && Content == pdfiumProviderAnnotationObject.Content && LinkedAnnotation == pdfiumProviderAnnotationObject.LinkedAnnotation;
        }

        /// <summary>
        /// Each step multiplies the running hash by 397 and XORs in the next field; a null Content
        /// contributes 0.
        /// </summary>
        public override int GetHashCode() => (((((Annotation.GetHashCode() * 397 ^ ValueType) * 397 ^ Subtype) * 397 ^ AnnotationRect.GetHashCode()) * 397 ^ Color.GetHashCode()) * 397 ^ (Content != null ? Content.GetHashCode() : 0)) * 397 ^ LinkedAnnotation.GetHashCode();
    }
}

/*
 * Holds fixed, fully opaque colors for annotation backgrounds, full-quotation backgrounds and
 * sub-annotation borders. They are read-only and the same for every instance.
 */
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Documents.Printing;
public class PrintAppearance
{
    public Color AnnotationBackgroundColor { get; } = Color.FromArgb(byte.MaxValue, 245, 249, 252);

    public Color FullQuotationBackgroundColor { get; } = Color.FromArgb(byte.MaxValue, 205, 223, 241);

    public Color SubannotationBorderColor { get; } = Color.FromArgb(byte.MaxValue, 214, 214, 214);
}

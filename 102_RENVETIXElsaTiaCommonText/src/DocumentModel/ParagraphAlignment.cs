/*
 * Paragraph alignment, which adds Justify to left, center and right; Left is 0.
 */
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
    public enum ParagraphAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Justify = 3
    }
}

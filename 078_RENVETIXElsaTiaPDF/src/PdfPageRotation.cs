namespace RENVETIX.ElsaTia.PDF {
    /// <summary>
    /// Clockwise page rotation in 90-degree steps.
    /// </summary>
    public enum PdfPageRotation {
        Normal,
        Rot90,
        Rot180,
        Rot270
    }
}

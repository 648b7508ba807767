namespace RENVETIX.ElsaTia.PDF {
    /// <summary>
    /// Clockwise page rotation in 90-degree steps.
    /// </summary>
    public enum PdfPageRotation {
        Normal,
        Rot90,
        Rot180,
        Rot270,
        /// <summary>
        /// Names the providers and the model builder use for the same steps.
        /// </summary>
        Rotate0 = Normal,
        Rotate90 = Rot90,
        Rotate180 = Rot180,
        Rotate270 = Rot270,
        UpsideDown = Rot180,
        Zero = Normal,
        Ninety = Rot90,
        OneEighty = Rot180,
        TwoSeventy = Rot270
    }
}

namespace RENVETIX.ElsaTia.UI.Controls.Converters
{
    /// <summary>
    /// Values are set explicitly, so stored or bound numbers stay valid if members are reordered.
    /// Ignore is zero, so an unset value means no special location. From 1 to 8 the positions run
    /// clockwise around the grip: 1 is above, 3 is right, 5 is below and 7 is left. The even values
    /// are the diagonals between them.
    /// </summary>
    public enum ResizeGripControlLocation
    {
        // Summary:
        //     No special location.
        Ignore = 0,
        //
        // Summary:
        //     The location of the element is right above of the resize grip. If this value
        //     is set, then use the markup extension ResizeGripControl to select the element.
        AboveResizeGrip = 1,
        //
        // Summary:
        //     The location of the object is right and above of the resize grip. If this
        //     value is set, then use the markup extension ResizeGripControl to select the
        //     element.
        RightAndAboveOfResizeGrip = 2,
        //
        // Summary:
        //     The location of the element is right of the resize grip. If this value
        //     is set, then use the markup extension ResizeGripControl to select the element.
        RightOfResizeGrip = 3,
        //
        // Summary:
        //     The location of the object is right and below of the resize grip. If this
        //     value is set, then use the markup extension ResizeGripControl to select the
        //     element.
        RightAndBelowOfResizeGrip = 4,
        //
        // Summary:
        //     The location of the element is below right of the resize grip. If this value
        //     is set, then use the markup extension ResizeGripControl to select the
        //     element.
        BelowResizeGrip = 5,
        //
        // Summary:
        //     The location of the object is left and below left of the resize grip. If
        //     this value is set, then use the markup extension ResizeGripControl to select
        //     the element.
        LeftAndBelowLeftOfResizeGrip = 6,
        //
        // Summary:
        //     The location of the element is left of the resize grip. If this value
        //     is set, then use the markup extension ResizeGripControl to select the element.
        LeftOfResizeGrip = 7,
        //
        // Summary:
        //     The location of the object is left and above left of the resize grip. If
        //     this value is set, then use the markup extension ResizeGripControl to select
        //     the element.
        LeftAndAboveOfResizeGrip = 8,
    }
}

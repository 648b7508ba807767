using System.Windows.Data;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI;

/// <summary>
/// Parameters for adding a window to auxiliary region.
/// </summary>
public class AddAuxiliaryItemParameters
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AddAuxiliaryItemParameters"/> class.
    /// </summary>
    public AddAuxiliaryItemParameters(UiString title, object content, ContentArea area, ContentLocation location, bool floating = false) : this()
    {
        // Title is set here, so TitleBinding stays null.
        Title = title;
        Content = content;
        Area = area;
        Location = location;
        Floating = floating;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddAuxiliaryItemParameters"/> class.
    /// </summary>
    public AddAuxiliaryItemParameters(UiString title, object content, ContentArea area, ContentLocation location, bool floating, FloatingPosition position) : this()
    {
        Title = title;
        Content = content;
        Area = area;
        Location = location;
        Floating = floating;
        // Only these overloads set a floating position; the others leave it null.
        FloatingPosition = position;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddAuxiliaryItemParameters"/> class.
    /// </summary>
    public AddAuxiliaryItemParameters(BindingBase title, object content, ContentArea area, ContentLocation location, bool floating) : this()
    {
        // TitleBinding is set here, so Title stays null.
        TitleBinding = title;
        Content = content;
        Area = area;
        Location = location;
        Floating = floating;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddAuxiliaryItemParameters"/> class.
    /// </summary>
    public AddAuxiliaryItemParameters(BindingBase title, object content, ContentArea area, ContentLocation location, bool floating, FloatingPosition position) : this()
    {
        TitleBinding = title;
        Content = content;
        Area = area;
        Location = location;
        Floating = floating;
        FloatingPosition = position;
    }
    
    /// <summary>
    /// Every public constructor chains here, so each instance starts restoring the last window
    /// position and keeps the position check on.
    /// </summary>
    private AddAuxiliaryItemParameters()
    {
        RestoreLastWindowPosition = true;
        SkipPositionCheck = false;
    }

    #region Properties

    /// <summary>
    /// Gets the MDI-specific title. Either this or the <see cref="TitleBinding"/> value must be present.
    /// </summary>
    public UiString Title { get; set; }

    /// <summary>
    /// Gets binding to the MDI-specific title. Either this or the <see cref="Title"/> value must be present.
    /// </summary>
    public BindingBase TitleBinding { get; set; }

    /// <summary>
    /// Gets the content (view) to display.
    /// Must be a UIElement or a Window instance.
    /// Either some name (registered as DataTemplate in MainWindowOld.xaml), Type (as a name of the type extracted out) or instance of the presenter (which must implement IView).
    /// </summary>
    public object Content { get; set; }

    /// <summary>
    /// Gets the area to add the window to.
    /// </summary>
    public ContentArea Area { get; set; }

    /// <summary>
    /// Gets the location (docking side) inside the specified area.
    /// </summary>
    public ContentLocation Location { get; set; }

    /// <summary>
    /// Gets a value indicating whether the window is to be floating (undocked) or not.
    /// </summary>
    public bool Floating { get; set; }

    /// <summary>
    /// Gets the floating position.
    /// </summary>
    public FloatingPosition? FloatingPosition { get; set; }

    /// <summary>
    /// Defaults to true through the private constructor, even when the object is filled in
    /// afterwards.
    /// </summary>
    public bool RestoreLastWindowPosition { get; set; }

    /// <summary>
    /// Defaults to false, so the position check runs unless a caller turns it off.
    /// </summary>
    public bool SkipPositionCheck { get; set; }
    #endregion
}

using System.Windows.Data;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI;

/// <summary>
/// Parameters for adding a window to primary region.
/// </summary>
public class AddPrimaryItemParameters
{
    /// <summary>
    /// Parameterless constructor for serialization.
    /// </summary>
    public AddPrimaryItemParameters()
    {
        // Every other constructor chains here, so restoring the last window position is on by
        // default even for serialized instances.
        RestoreLastWindowPosition = true;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddPrimaryItemParameters"/> class.
    /// </summary>
    public AddPrimaryItemParameters(UiString title, object content, bool floating) : this()
    {
        // Title is set here and TitleBinding stays null; the binding overloads do the reverse.
        Title = title;
        Content = content;
        Floating = floating;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddPrimaryItemParameters"/> class.
    /// </summary>
    public AddPrimaryItemParameters(UiString title, object content, bool floating, FloatingPosition position) : this()
    {
        Title = title;
        Content = content;
        Floating = floating;
        // Only the overloads that take a position set one; otherwise it stays null.
        FloatingPosition = position;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddPrimaryItemParameters"/> class.
    /// </summary>
    public AddPrimaryItemParameters(BindingBase title, object content, bool floating) : this()
    {
        TitleBinding = title;
        Content = content;
        Floating = floating;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddPrimaryItemParameters"/> class.
    /// </summary>
    public AddPrimaryItemParameters(BindingBase title, object content, bool floating, FloatingPosition position) : this()
    {
        TitleBinding = title;
        Content = content;
        Floating = floating;
        FloatingPosition = position;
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
    /// Either some name (registered as DataTemplate in MainWindow.xaml), Type (as a name of the type extracted out) or instance of the presenter (which must implement IView).
    /// </summary>
    public object Content { get; set; }

    /// <summary>
    /// Gets the way of opening document.
    /// </summary>
    public WindowOpenOption OpenOption { get; set; } = WindowOpenOption.AlwaysDocked;

    /// <summary>
    /// Gets a value indicating whether the window is to be floating (undocked) or not.
    /// </summary>
    public bool Floating { get; set; }

    /// <summary>
    /// Gets the floating position.
    /// </summary>
    public FloatingPosition? FloatingPosition { get; set; }

    /// <summary>
    /// Defaults to true through the parameterless constructor and can be cleared after
    /// construction.
    /// </summary>
    public bool RestoreLastWindowPosition { get; set; }
    #endregion
}

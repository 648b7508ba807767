using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Settings;

namespace RENVETIX.ElsaTia.UI;

/// <summary>
/// Position and size of a floating window in WPF units (1/96 inch). A position is either
/// absolute (left, top, width and height), a size only (the window is centred), a size given
/// as a ratio of the screen or parent, or the default (the window keeps the place and size
/// that WPF gives it). It is saved to and restored from a <see cref="SimpleValueDictionary"/>.
/// </summary>
public readonly struct FloatingPosition : IEquatable<FloatingPosition>
{
    #region Nested types

    /// <summary>
    /// What the ratios of a ratio based position refer to.
    /// </summary>
    public enum LeftAndTopRelativeTo
    {
        /// <summary>The work area of the primary screen.</summary>
        Screen,
        /// <summary>The window that owns the floating window (the primary screen when it has none).</summary>
        ParentSize
    }

    private enum PositionKind
    {
        Default,
        SizeOnly,
        Absolute,
        Ratio
    }

    #endregion

    #region Keys of the saved dictionary

    private static readonly string KindKey = "FloatingPosition.Kind".NlsNeutral();
    private static readonly string LeftKey = "FloatingPosition.Left".NlsNeutral();
    private static readonly string TopKey = "FloatingPosition.Top".NlsNeutral();
    private static readonly string WidthKey = "FloatingPosition.Width".NlsNeutral();
    private static readonly string HeightKey = "FloatingPosition.Height".NlsNeutral();
    private static readonly string ScreenKey = "FloatingPosition.Screen".NlsNeutral();
    private static readonly string MaximizedKey = "FloatingPosition.Maximized".NlsNeutral();

    #endregion

    /// <summary>
    /// Offset by which a restored window is moved while it would cover an already floating
    /// window exactly.
    /// </summary>
    private const double CascadeOffset = 24;

    private readonly PositionKind kind;

    private FloatingPosition(PositionKind kind, double left, double top, double width, double height, string screenName, bool isMaximized, LeftAndTopRelativeTo relativeTo)
    {
        this.kind = kind;
        Left = left;
        Top = top;
        Width = width;
        Height = height;
        ScreenName = screenName ?? string.Empty;
        IsMaximized = isMaximized;
        RelativeTo = relativeTo;
    }

    #region Properties

    /// <summary>
    /// The position that leaves the window where and as large as WPF places it.
    /// </summary>
    public static FloatingPosition Default => new FloatingPosition(PositionKind.Default, 0, 0, 0, 0, null, false, LeftAndTopRelativeTo.Screen);

    /// <summary>
    /// Left edge in WPF units; for a ratio based position the left edge in WPF units too.
    /// </summary>
    public double Left { get; }

    /// <summary>
    /// Top edge in WPF units.
    /// </summary>
    public double Top { get; }

    /// <summary>
    /// Width in WPF units; for a ratio based position the fraction of the reference width.
    /// </summary>
    public double Width { get; }

    /// <summary>
    /// Height in WPF units; for a ratio based position the fraction of the reference height.
    /// </summary>
    public double Height { get; }

    /// <summary>
    /// Left edge (same as <see cref="Left"/>).
    /// </summary>
    public double X => Left;

    /// <summary>
    /// Top edge (same as <see cref="Top"/>).
    /// </summary>
    public double Y => Top;

    /// <summary>
    /// Device name of the screen the position was taken on; empty when unknown.
    /// </summary>
    public string ScreenName { get; }

    /// <summary>
    /// Whether the window was maximized.
    /// </summary>
    public bool IsMaximized { get; }

    /// <summary>
    /// What the ratios of a ratio based position refer to.
    /// </summary>
    public LeftAndTopRelativeTo RelativeTo { get; }

    /// <summary>
    /// True for <see cref="Default"/>.
    /// </summary>
    public bool IsDefault => kind == PositionKind.Default;

    #endregion

    #region Factories

    /// <summary>
    /// A window of the given size (WPF units) placed in the centre of its owner or the screen.
    /// </summary>
    public static FloatingPosition FromWpfSize(double width, double height)
    {
        return new FloatingPosition(PositionKind.SizeOnly, 0, 0, width, height, null, false, LeftAndTopRelativeTo.Screen);
    }

    /// <summary>
    /// An absolute position in WPF units.
    /// </summary>
    public static FloatingPosition FromWpfCoordinates(double left, double top, double width, double height, string screenName = null)
    {
        return new FloatingPosition(PositionKind.Absolute, left, top, width, height, screenName, false, LeftAndTopRelativeTo.Screen);
    }

    /// <summary>
    /// Left and top in WPF units; width and height as fractions of the screen's work area.
    /// </summary>
    public static FloatingPosition FromWpfCoordinatesAndRatio(double left, double top, double widthRatio, double heightRatio)
    {
        return new FloatingPosition(PositionKind.Ratio, left, top, widthRatio, heightRatio, null, false, LeftAndTopRelativeTo.Screen);
    }

    /// <summary>
    /// An absolute position in device pixels of the primary screen, converted to WPF units.
    /// </summary>
    public static FloatingPosition FromNativeCoordinates(double left, double top, double width, double height)
    {
        Vector scale = GetDeviceToWpfScale();
        return FromWpfCoordinates(left * scale.X, top * scale.Y, width * scale.X, height * scale.Y);
    }

    /// <summary>
    /// Left and top in device pixels, width and height as fractions of the screen or of the parent window.
    /// </summary>
    public static FloatingPosition FromNativeCoordinatesAndScreenRatio(double left, double top, double widthRatio, double heightRatio, LeftAndTopRelativeTo relativeTo)
    {
        Vector scale = GetDeviceToWpfScale();
        return new FloatingPosition(PositionKind.Ratio, left * scale.X, top * scale.Y, widthRatio, heightRatio, null, false, relativeTo);
    }

    /// <summary>
    /// The current place and size of the window (its restore bounds when it is maximized or minimized).
    /// </summary>
    public static FloatingPosition FromWindow(Window window)
    {
        Contract.RequiresNotNull(window, nameof(window));
        Rect bounds = window.WindowState == WindowState.Normal || window.RestoreBounds.IsEmpty
            ? new Rect(window.Left, window.Top, window.ActualWidth > 0 ? window.ActualWidth : window.Width, window.ActualHeight > 0 ? window.ActualHeight : window.Height)
            : window.RestoreBounds;
        return new FloatingPosition(PositionKind.Absolute, bounds.Left, bounds.Top, bounds.Width, bounds.Height, null, window.WindowState == WindowState.Maximized, LeftAndTopRelativeTo.Screen);
    }

    /// <summary>
    /// Restores a position written by <see cref="SavePosition"/>. Without a saved position the default is returned.
    /// </summary>
    public static FloatingPosition FromSavedPosition(SimpleValueDictionary savedPosition, FloatingPosition defaultPosition)
    {
        return FromSavedPosition(savedPosition, true, defaultPosition);
    }

    /// <summary>
    /// Restores a position written by <see cref="SavePosition"/>. Values missing from the dictionary
    /// come from <paramref name="defaultPosition"/>. With <paramref name="fitToScreenIfNecessary"/> a
    /// position outside the virtual screen is moved (and shrunk) into it. A position that equals one
    /// of <paramref name="existingPositions"/> is cascaded so that both windows stay visible.
    /// </summary>
    public static FloatingPosition FromSavedPosition(SimpleValueDictionary savedPosition, bool fitToScreenIfNecessary, FloatingPosition? defaultPosition = null, IEnumerable<FloatingPosition> existingPositions = null)
    {
        FloatingPosition fallback = defaultPosition ?? Default;
        if (savedPosition == null || !savedPosition.ContainsInt32(KindKey))
        {
            return fallback;
        }

        var savedKind = (PositionKind)savedPosition.GetInt32(KindKey, (int)fallback.kind);
        var position = new FloatingPosition(
            savedKind,
            savedPosition.GetDouble(LeftKey, fallback.Left),
            savedPosition.GetDouble(TopKey, fallback.Top),
            savedPosition.GetDouble(WidthKey, fallback.Width),
            savedPosition.GetDouble(HeightKey, fallback.Height),
            savedPosition.GetString(ScreenKey, fallback.ScreenName),
            savedPosition.GetBoolean(MaximizedKey, fallback.IsMaximized),
            fallback.RelativeTo);

        if (position.kind == PositionKind.Absolute && existingPositions != null)
        {
            List<FloatingPosition> others = existingPositions.ToList();
            while (others.Any(o => o.kind == PositionKind.Absolute && o.Left.Equals(position.Left) && o.Top.Equals(position.Top)))
            {
                position = position.MovedTo(position.Left + CascadeOffset, position.Top + CascadeOffset);
            }
        }

        return fitToScreenIfNecessary ? position.FitToScreen() : position;
    }

    /// <summary>
    /// A window of <paramref name="desiredSize"/> placed beside <paramref name="relativeToRectangle"/>
    /// (in coordinates of <paramref name="element"/>): below it when there is room on the screen,
    /// otherwise above it, otherwise to its right, with <paramref name="delta"/> as gap. Null when the
    /// element is not shown on screen.
    /// </summary>
    public static FloatingPosition? GetPositionForRelativeWindow(Visual element, Rect relativeToRectangle, Size desiredSize, double delta = 0)
    {
        if (element == null || PresentationSource.FromVisual(element) == null)
        {
            return null;
        }

        Rect target = ToScreenWpfRect(element, relativeToRectangle);
        Rect screen = GetVirtualScreen();

        double left = target.Left;
        double top;
        if (target.Bottom + delta + desiredSize.Height <= screen.Bottom)
        {
            top = target.Bottom + delta;
        }
        else if (target.Top - delta - desiredSize.Height >= screen.Top)
        {
            top = target.Top - delta - desiredSize.Height;
        }
        else
        {
            left = target.Right + delta;
            top = target.Top;
        }

        return FromWpfCoordinates(left, top, desiredSize.Width, desiredSize.Height).FitToScreen();
    }

    /// <summary>
    /// A window of <paramref name="size"/> whose top left corner is at <paramref name="point"/> of <paramref name="element"/>.
    /// </summary>
    public static FloatingPosition GetPositionRelativeToElement(Visual element, Point point, Size size)
    {
        Contract.RequiresNotNull(element, nameof(element));
        Rect target = ToScreenWpfRect(element, new Rect(point, new Size(0, 0)));
        return FromWpfCoordinates(target.Left, target.Top, size.Width, size.Height);
    }

    #endregion

    #region Saving and applying

    /// <summary>
    /// Writes the position into a new dictionary, to be read by <see cref="FromSavedPosition(SimpleValueDictionary, bool, FloatingPosition?, IEnumerable{FloatingPosition})"/>.
    /// </summary>
    public SimpleValueDictionary SavePosition()
    {
        var dictionary = new SimpleValueDictionary();
        dictionary.SetInt32(KindKey, (int)kind);
        dictionary.SetDouble(LeftKey, Left);
        dictionary.SetDouble(TopKey, Top);
        dictionary.SetDouble(WidthKey, Width);
        dictionary.SetDouble(HeightKey, Height);
        dictionary.SetString(ScreenKey, ScreenName);
        dictionary.SetBoolean(MaximizedKey, IsMaximized);
        return dictionary;
    }

    /// <summary>
    /// Places and sizes a dialog from a restored position. With <paramref name="fitToScreen"/> the
    /// position is fitted into the virtual screen, otherwise it is taken as saved.
    /// </summary>
    public void SetDialogPosition(Window dialog, bool fitToScreen)
    {
        SetPosition(dialog, !fitToScreen);
    }

    /// <summary>
    /// Places and sizes <paramref name="window"/>. Unless <paramref name="manually"/> is set the
    /// position is first fitted into the virtual screen.
    /// </summary>
    public void SetPosition(Window window, bool manually)
    {
        Contract.RequiresNotNull(window, nameof(window));
        switch (kind)
        {
            case PositionKind.Default:
                return;

            case PositionKind.SizeOnly:
                if (Width > 0)
                {
                    window.Width = Width;
                }
                if (Height > 0)
                {
                    window.Height = Height;
                }
                window.WindowStartupLocation = window.Owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
                return;

            case PositionKind.Ratio:
                Rect reference = RelativeTo == LeftAndTopRelativeTo.ParentSize && window.Owner != null
                    ? new Rect(window.Owner.Left, window.Owner.Top, window.Owner.ActualWidth, window.Owner.ActualHeight)
                    : SystemParameters.WorkArea;
                FromWpfCoordinates(reference.Left + Left, reference.Top + Top, reference.Width * Width, reference.Height * Height).SetPosition(window, manually);
                return;
        }

        FloatingPosition position = manually ? this : FitToScreen();
        window.WindowStartupLocation = WindowStartupLocation.Manual;
        window.Left = position.Left;
        window.Top = position.Top;
        if (position.Width > 0)
        {
            window.Width = position.Width;
        }
        if (position.Height > 0)
        {
            window.Height = position.Height;
        }
        if (position.IsMaximized)
        {
            window.WindowState = WindowState.Maximized;
        }
    }

    #endregion

    #region Helpers

    private FloatingPosition MovedTo(double left, double top)
    {
        return new FloatingPosition(kind, left, top, Width, Height, ScreenName, IsMaximized, RelativeTo);
    }

    /// <summary>
    /// Moves an absolute position into the virtual screen; a window larger than the screen is shrunk to it.
    /// </summary>
    private FloatingPosition FitToScreen()
    {
        if (kind != PositionKind.Absolute)
        {
            return this;
        }

        Rect screen = GetVirtualScreen();
        double width = Math.Min(Width, screen.Width);
        double height = Math.Min(Height, screen.Height);
        double left = Math.Max(Math.Min(Left, screen.Right - width), screen.Left);
        double top = Math.Max(Math.Min(Top, screen.Bottom - height), screen.Top);
        return new FloatingPosition(kind, left, top, width, height, ScreenName, IsMaximized, RelativeTo);
    }

    private static Rect GetVirtualScreen()
    {
        return new Rect(SystemParameters.VirtualScreenLeft, SystemParameters.VirtualScreenTop, SystemParameters.VirtualScreenWidth, SystemParameters.VirtualScreenHeight);
    }

    /// <summary>
    /// Converts a rectangle of the element into screen coordinates in WPF units.
    /// </summary>
    private static Rect ToScreenWpfRect(Visual element, Rect rectangle)
    {
        Point topLeft = element.PointToScreen(rectangle.TopLeft);
        Point bottomRight = element.PointToScreen(rectangle.BottomRight);
        Matrix fromDevice = PresentationSource.FromVisual(element)?.CompositionTarget?.TransformFromDevice ?? Matrix.Identity;
        return new Rect(fromDevice.Transform(topLeft), fromDevice.Transform(bottomRight));
    }

    /// <summary>
    /// Factor from device pixels to WPF units of the primary screen.
    /// </summary>
    private static Vector GetDeviceToWpfScale()
    {
        double primaryWidthInPixels = System.Windows.Forms.Screen.PrimaryScreen?.Bounds.Width ?? 0;
        double primaryHeightInPixels = System.Windows.Forms.Screen.PrimaryScreen?.Bounds.Height ?? 0;
        return new Vector(
            primaryWidthInPixels > 0 ? SystemParameters.PrimaryScreenWidth / primaryWidthInPixels : 1,
            primaryHeightInPixels > 0 ? SystemParameters.PrimaryScreenHeight / primaryHeightInPixels : 1);
    }

    #endregion

    #region Equality

    /// <inheritdoc />
    public bool Equals(FloatingPosition other)
    {
        return kind == other.kind && Left.Equals(other.Left) && Top.Equals(other.Top) && Width.Equals(other.Width)
               && Height.Equals(other.Height) && ScreenName == other.ScreenName && IsMaximized == other.IsMaximized
               && RelativeTo == other.RelativeTo;
    }

    /// <inheritdoc />
    public override bool Equals(object obj) => obj is FloatingPosition other && Equals(other);

    /// <inheritdoc />
    public override int GetHashCode() => HashCode.Combine(kind, Left, Top, Width, Height, ScreenName, IsMaximized, RelativeTo);

    #endregion
}

/// <summary>
/// Applies a <see cref="FloatingPosition"/> to a window.
/// </summary>
public static class FloatingPositionWindowExtensions
{
    /// <summary>
    /// Places and sizes the window; nothing happens for a missing position.
    /// </summary>
    public static void SetPosition(this Window window, FloatingPosition? position, bool manually = false)
    {
        position?.SetPosition(window, manually);
    }
}

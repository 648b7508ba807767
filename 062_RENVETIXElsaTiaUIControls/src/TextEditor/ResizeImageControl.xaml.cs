/*
 * Dialog content for resizing an image, holding width and height both in pixels and as percentages
 * of the original size in four linked dependency properties. Changing a percentage sets the
 * matching size. Changing a size recomputes its percentage under the SettingPercentage flag, so
 * that write does not loop back into the size. With MaintainAspectRatio on, each size change also
 * sets the other size from the original ratio. The constructor fixes both original sizes at 1 or
 * more, so the divisions in the percentage and ratio code never divide by zero.
 */
using System;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using AtLeastDouble = System.MathExtensions;
using IsBetweenDouble = System.MathExtensions;
using ClampDouble = System.MathExtensions;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor;

public partial class ResizeImageControl : DialogContentUserControl
{
    // ReSharper disable once InconsistentNaming
    private const int MaxFactor = 1000;

    // ReSharper disable once InconsistentNaming
    private bool SettingPercentage;

    public double OriginalSizeX { get; }
    public double OriginalSizeY { get; }

    public double PercentMinimum { get { return 0; } }
    /// <summary>
    /// With MaxFactor 1000 the range is 0 to 100000 percent; CoercePercent clamps both percentages
    /// to it, so 150000 is stored as 100000.
    /// </summary>
    public double PercentMaximum { get { return 100 * MaxFactor; } }

    public double SizeXMinimum { get { return 1; } }
    public double SizeYMinimum { get { return 1; } }

    public double SizeXMaximum { get { return OriginalSizeX * MaxFactor; } }
    public double SizeYMaximum { get { return OriginalSizeY * MaxFactor; } }

    public bool MaintainAspectRatio
    {
        get { return (bool)GetValue(MaintainAspectRatioProperty); }
        private set
        {
            SetValue(MaintainAspectRatioProperty, value);
        }
    }
    public static readonly DependencyProperty MaintainAspectRatioProperty =
        DependencyProperty.Register(
            "MaintainAspectRatio",
            typeof(bool),
            typeof(ResizeImageControl),
            new PropertyMetadata(false, MaintainAspectRatioChanged));

    /// <summary>
    /// Turning the ratio on recomputes the height from the current width straight away.
    /// </summary>
    private static void MaintainAspectRatioChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((ResizeImageControl)d).EnsureAspectRatioX();
    }

    public double PercentX
    {
        get { return (double)GetValue(PercentXProperty); }
        private set
        {
            SetValue(PercentXProperty, value);
        }
    }
    public static readonly DependencyProperty PercentXProperty =
        DependencyProperty.Register(
            "PercentX",
            typeof(double),
            typeof(ResizeImageControl),
            new PropertyMetadata(0D, PercentXChanged, CoercePercent));

    private static void PercentXChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ResizeImageControl _this = (ResizeImageControl)d;

        // True while a size is writing its own percentage, so this change does not recompute and
        // overwrite the size it came from.
        if (_this.SettingPercentage)
        {
            return;
        }

        double percent = (double)e.NewValue;
        // For example, an original width of 200 at 150 percent gives a width of 300.
        _this.SizeX = _this.OriginalSizeX * percent / 100;
    }

    public double PercentY
    {
        get { return (double)GetValue(PercentYProperty); }
        private set
        {
            SetValue(PercentYProperty, value);
        }
    }
    public static readonly DependencyProperty PercentYProperty =
        DependencyProperty.Register(
            "PercentY",
            typeof(double),
            typeof(ResizeImageControl),
            new PropertyMetadata(0D, PercentYChanged, CoercePercent));

    private static void PercentYChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ResizeImageControl _this = (ResizeImageControl)d;

        if (_this.SettingPercentage)
        {
            return;
        }

        double percent = (double)e.NewValue;
        _this.SizeY = _this.OriginalSizeY * percent / 100;
    }

    private static object CoercePercent(DependencyObject d, object baseValue)
    {
        ResizeImageControl _this = (ResizeImageControl)d;
        return ClampDouble.Clamp((double)baseValue, _this.PercentMinimum, _this.PercentMaximum);
    }

    public double SizeX
    {
        get { return (double)GetValue(SizeXProperty); }
        private set
        {
            SetValue(SizeXProperty, value);
        }
    }
    public static readonly DependencyProperty SizeXProperty =
        DependencyProperty.Register(
            "SizeX",
            typeof(double),
            typeof(ResizeImageControl),
            new PropertyMetadata(0D, SizeXChanged, CoerceSizeY));

    private static void SizeXChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ResizeImageControl _this = (ResizeImageControl)d;

        _this.EnsureAspectRatioX();

        _this.SetPercentageX();
    }

    private static object CoerceSizeX(DependencyObject d, object baseValue)
    {
        ResizeImageControl _this = (ResizeImageControl)d;
        return ClampDouble.Clamp((double)baseValue, _this.MinWidth, _this.MaxWidth);
    }

    public double SizeY
    {
        get { return (double)GetValue(SizeYProperty); }
        private set
        {
            SetValue(SizeYProperty, value);
        }
    }
    public static readonly DependencyProperty SizeYProperty =
        DependencyProperty.Register(
            "SizeY",
            typeof(double),
            typeof(ResizeImageControl),
            new PropertyMetadata(0D, SizeYChanged, CoerceSizeY));

    private static void SizeYChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ResizeImageControl _this = (ResizeImageControl)d;

        _this.EnsureAspectRatioY();

        _this.SetPercentageY();
    }

    private static object CoerceSizeY(DependencyObject d, object baseValue)
    {
        ResizeImageControl _this = (ResizeImageControl)d;
        return ClampDouble.Clamp((double)baseValue, _this.MinHeight, _this.MaxHeight);
    }

    private void SetPercentageX()
    {
        // Inverse of the percent callbacks: a width of 300 over an original width of 200 gives 150
        // percent.
        SetPercentage(100 * SizeX / OriginalSizeX, value => { PercentX = value; });
    }

    private void SetPercentageY()
    {
        SetPercentage(100 * SizeY / OriginalSizeY, value => { PercentY = value; });
    }

    private void SetPercentage(double value, Action<double> action)
    {
        // Restores the previous flag rather than clearing it, so nested size changes from
        // aspect-ratio syncing keep it set until the outermost call ends; finally resets it even
        // if the setter throws.
        bool settingPercentage = SettingPercentage;
        SettingPercentage = true;

        try
        {
            action(value);
        }
        finally
        {
            SettingPercentage = settingPercentage;
        }
    }

    private void EnsureAspectRatioX()
    {
        if (!MaintainAspectRatio)
        {
            return;
        }

        // With an original of 200 by 100 the ratio is 0.5, so a width of 300 sets the height to
        // 150. That change runs EnsureAspectRatioY, which computes the same width of 300. An
        // unchanged dependency property value raises no change callback, so the cycle stops.
        var ratio = OriginalSizeY / OriginalSizeX;
        SizeY = SizeX * ratio;
    }

    private void EnsureAspectRatioY()
    {
        if (!MaintainAspectRatio)
        {
            return;
        }

        var ratio = OriginalSizeX / OriginalSizeY;
        SizeX = SizeY * ratio;
    }

    private ResizeImageControl()
    {
        InitializeComponent();
    }
    public ResizeImageControl(double imageWidth, double imageHeight, double currentWidth, double currentHeight)
    {
        // Set before any size, because every size and percent callback divides by these.
        OriginalSizeX = imageWidth.AtLeast(1);
        OriginalSizeY = imageHeight.AtLeast(1);

        // MaintainAspectRatio is still false here, so the given width and height are stored
        // without adjusting each other.
        this.SizeX = currentWidth;
        this.SizeY = currentHeight;

        var originalAspectRatio = this.OriginalSizeX / this.OriginalSizeY;
        // AtLeast(1) treats a zero current size as 1, avoiding division by zero.
        var currentAspectRatio = this.SizeX.AtLeast(1) / this.SizeY.AtLeast(1);
        // Turns the ratio on when the current ratio lies within about one percent of the original.
        // For example, an original of 200 by 100 shown at 101 by 51 gives 1.98 against 2.
        // Switching the ratio on then recomputes the height as 50.5.
        MaintainAspectRatio = IsBetweenDouble.IsBetween(currentAspectRatio, originalAspectRatio * 0.99, originalAspectRatio * 1.01);

        // Size callbacks only fire when a value differs from the default 0, so these calls fill in
        // the percentages even when a current size is 0.
        this.SetPercentageX();
        this.SetPercentageY();

        InitializeComponent();
    }

    private void ResizeImageControl_Loaded(object sender, RoutedEventArgs e)
    {
        // To prevent reapplying focus when user clicks OK and focus is moving to document
        Loaded -= ResizeImageControl_Loaded;
        
        WidthSpinEdit.Focus();
        Keyboard.Focus(WidthSpinEdit);
    }
}

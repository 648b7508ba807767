/*
 * Implements a zoom controller as a WPF dependency object whose ZoomFactor property is clamped to
 * the minimum–maximum range on every set, with each change raising PropertyChanged. The
 * constructor checks the range, then builds a sorted list of zoom steps from the minimum, maximum,
 * default and supplied values, and filters the factors for the menu. The ZoomIn and ZoomOut
 * methods walk that step list through GetNextLargerValue and GetNextSmallerValue, where large
 * steps land only on steps flagged Large. They then apply the result through the overridable
 * SetZoomFactor. InputBindings and GetZoomMenu expose the same operations as keyboard shortcuts
 * and a context menu.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.StatusBars;

namespace RENVETIX.ElsaTia.UI.Internals;

public abstract class PrimaryZoomClientBase : DependencyObject, IPrimaryZoomClient, INotifyPropertyChanged
{
    private readonly double _MinimumZoomFactor;
    private readonly double _MaximumZoomFactor;
    private readonly double? _DefaultZoomFactor;
    /// <summary>
    /// Values of PredefinedValues, copied once in the constructor; later calls to
    /// SetPredefinedValues do not change this list.
    /// </summary>
    private readonly IReadOnlyList<double> _PredefinedZoomFactors;

    /// <summary>
    /// Sorted, distinct, in-range factors listed by GetZoomMenu; empty when the constructor got
    /// null.
    /// </summary>
    protected IReadOnlyList<double> ZoomMenuFactors;

    protected PrimaryZoomClientBase(double minimum, double maximum, double? defaultFactor, double zoomFactor, IEnumerable<ZoomValue> predefinedFactors,
                                    IEnumerable<double> zoomMenuFactors)
    {
        // The minimum must be positive and the maximum no smaller; the default, if given, and the
        // start factor must pass IsBetween on that range.
        if (minimum <= 0)
            throw new ArgumentOutOfRangeException("minimum");
        if (maximum < minimum)
            throw new ArgumentOutOfRangeException("maximum");
        if (defaultFactor.HasValue && !defaultFactor.Value.IsBetween(minimum, maximum))
            throw new ArgumentOutOfRangeException("defaultFactor");
        if (!zoomFactor.IsBetween(minimum, maximum))
            throw new ArgumentOutOfRangeException("zoomFactor");

        _MinimumZoomFactor = minimum;
        _MaximumZoomFactor = maximum;
        _DefaultZoomFactor = defaultFactor;

        // This runs after the bounds fields are assigned, because the coerce callback clamps
        // against MinimumZoomFactor and MaximumZoomFactor.
        ZoomFactor = zoomFactor;

        SetPredefinedValues(GetPredefinedValues(minimum, maximum, defaultFactor, predefinedFactors));

        _PredefinedZoomFactors = PredefinedValues.Select(val => val.Value).ToList().AsReadOnly();

        SetZoomMenuFactors(zoomMenuFactors, minimum, maximum);
    }

    protected void SetZoomMenuFactors(IEnumerable<double> zoomMenuFactors, double minimum, double maximum)
    {
        if (zoomMenuFactors == null)
        {
            ZoomMenuFactors = new List<double>().AsReadOnly();
        }
        else
        {
            // Out-of-range factors are dropped, and duplicates removed before sorting; for
            // example, {2, 0.5, 8, 2} with range 0.25–4 gives [0.5, 2].
            ZoomMenuFactors = zoomMenuFactors.Where(factor => factor.IsBetween(minimum, maximum)).Distinct().OrderBy(factor => factor).ToList().AsReadOnly();
        }
    }

    /// <summary>
    /// Minimum, maximum and any default different from both always become large steps. Supplied
    /// steps are kept only strictly inside the range and not equal to the default, and for
    /// duplicate values the first one's Large flag wins. Example: range 0.1–4 with default 1 and
    /// supplied {0.5 small, 1 large, 2 large, 2 small, 5} gives [0.1 L, 0.5, 1 L, 2 L, 4 L].
    /// </summary>
    protected static IReadOnlyList<ZoomValue> GetPredefinedValues(double minimum, double maximum, double? defaultFactor, IEnumerable<ZoomValue> predefinedFactors)
    {
        List<ZoomValue> values = new List<ZoomValue>();

        values.Add(new ZoomValue(minimum, true));
        values.Add(new ZoomValue(maximum, true));

        if (defaultFactor.HasValue && defaultFactor.Value != minimum && defaultFactor.Value != maximum)
            values.Add(new ZoomValue(defaultFactor.Value, true));

        // Without a default, the minimum stands in, and the strict range test already excludes it,
        // so no extra value is removed.
        double defVal = defaultFactor ?? minimum;
        if (predefinedFactors != null)
            values.AddRange(
                predefinedFactors.Where(val => val.Value > minimum && val.Value < maximum && val.Value != defVal)
                                 .Distinct(ZoomValue.Comparer.Default)
            );

        values.Sort((x, y) => x.Value.CompareTo(y.Value));

        return values.AsReadOnly();
    }

    protected void SetPredefinedValues(IReadOnlyList<ZoomValue> values)
    {
        PredefinedValues = values;
    }

    protected IReadOnlyList<ZoomValue> PredefinedValues { get; private set; }

    public virtual void ZoomToDefault()
    {
        // Without a default zoom this does nothing.
        if (DefaultZoomFactor.HasValue)
            SetZoomFactor(DefaultZoomFactor.Value);
    }

    public virtual void ZoomOutMaximum()
    {
        SetZoomFactor(MinimumZoomFactor);
    }

    public virtual void ZoomOutLarge()
    {
        ZoomOutLarge(1);
    }

    /// <summary>
    /// Each step starts from the previous result, so n steps match n single calls, and steps past
    /// the minimum stay there. A count of zero or less leaves the factor unchanged, though
    /// SetZoomFactor is still called.
    /// </summary>
    public virtual void ZoomOutLarge(int numberOfSteps)
    {
        double currentZoomFactor = ZoomFactor;
        for (int i = 0; i < numberOfSteps; i++)
            currentZoomFactor = GetNextSmallerValue(currentZoomFactor, true);

        SetZoomFactor(currentZoomFactor);
    }

    public virtual void ZoomOutSmall()
    {
        ZoomOutSmall(1);
    }

    public virtual void ZoomOutSmall(int numberOfSteps)
    {
        double currentZoomFactor = ZoomFactor;
        for (int i = 0; i < numberOfSteps; i++)
            currentZoomFactor = GetNextSmallerValue(currentZoomFactor, false);

        SetZoomFactor(currentZoomFactor);
    }

    public virtual void ZoomInSmall()
    {
        ZoomInSmall(1);
    }

    public virtual void ZoomInSmall(int numberOfSteps)
    {
        double currentZoomFactor = ZoomFactor;
        for (int i = 0; i < numberOfSteps; i++)
            currentZoomFactor = GetNextLargerValue(currentZoomFactor, false);

        SetZoomFactor(currentZoomFactor);
    }

    public virtual void ZoomInLarge()
    {
        ZoomInLarge(1);
    }

    public virtual void ZoomInLarge(int numberOfSteps)
    {
        double currentZoomFactor = ZoomFactor;
        for (int i = 0; i < numberOfSteps; i++)
            currentZoomFactor = GetNextLargerValue(currentZoomFactor, true);

        SetZoomFactor(currentZoomFactor);
    }

    public virtual void ZoomInMaximum()
    {
        SetZoomFactor(MaximumZoomFactor);
    }

    #region Dependency Property Implementierung

    #region ZoomFactor

    /// <summary>
    /// The default value is 1.0; on each set, WPF runs CoerceZoomFactor first, then
    /// OnZoomFactorChanged if the coerced value differs.
    /// </summary>
    public static readonly DependencyProperty ZoomFactorProperty = DependencyProperty.Register("ZoomFactor",
                                                                                               typeof(double),
                                                                                               typeof(PrimaryZoomClientBase),
                                                                                               new PropertyMetadata(1.0,
                                                                                                                    OnZoomFactorChanged,
                                                                                                                    CoerceZoomFactor)
                                                                                              );

    public double ZoomFactor
    {
        get { return (double)GetValue(ZoomFactorProperty); }
        set { SetValue(ZoomFactorProperty, value); }
    }

    private static void OnZoomFactorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((PrimaryZoomClientBase)d).OnZoomFactorChanged((double)e.OldValue, (double)e.NewValue);
    }

    protected virtual void OnZoomFactorChanged(double oldValue, double newValue)
    {
        OnPropertyChanged(nameof(ZoomFactor));
    }

    private static object CoerceZoomFactor(DependencyObject d, object baseValue)
    {
        return ((PrimaryZoomClientBase)d).CoerceZoomFactor((double)baseValue);
    }

    /// <summary>
    /// For example, with range 0.1–4 a request for 10 becomes 4 and one for 0.05 becomes 0.1.
    /// </summary>
    protected virtual double CoerceZoomFactor(double value)
    {
        return value.Clamp(MinimumZoomFactor, MaximumZoomFactor);
    }

    #endregion

    #endregion

    public virtual double MinimumZoomFactor
    {
        get { return _MinimumZoomFactor; }
    }

    public virtual double MaximumZoomFactor
    {
        get { return _MaximumZoomFactor; }
    }

    public virtual double? DefaultZoomFactor
    {
        get { return _DefaultZoomFactor; }
    }

    public virtual bool IsDirectionReversed
    {
        get { return false; }
    }

    /// <summary>
    /// A new list with new commands is built on every read. Ctrl+0 and Ctrl+NumPad0 are bound only
    /// when a default exists, while Ctrl plus and minus on both key sets step by small amounts.
    /// </summary>
    public virtual IReadOnlyList<InputBinding> InputBindings
    {
        get
        {
            List<InputBinding> bindings = new List<InputBinding>();

            if (DefaultZoomFactor.HasValue)
            {
                bindings.Add(new KeyBinding(new GenericCommand(ZoomToDefault), Key.D0, ModifierKeys.Control));
                bindings.Add(new KeyBinding(new GenericCommand(ZoomToDefault), Key.NumPad0, ModifierKeys.Control));
            }

            bindings.Add(new KeyBinding(new GenericCommand(ZoomInSmall), Key.Add, ModifierKeys.Control));
            bindings.Add(new KeyBinding(new GenericCommand(ZoomInSmall), Key.OemPlus, ModifierKeys.Control));
            bindings.Add(new KeyBinding(new GenericCommand(ZoomOutSmall), Key.Subtract, ModifierKeys.Control));
            bindings.Add(new KeyBinding(new GenericCommand(ZoomOutSmall), Key.OemMinus, ModifierKeys.Control));

            return bindings;
        }
    }

    public virtual IReadOnlyList<double> PredefinedZoomFactors
    {
        get { return _PredefinedZoomFactors; }
    }

    public virtual UiString PrintZoomFactor(double zoomFactor)
    {
        // F0 rounds to a whole percent: 1.25 shows as 125% and 0.333 as 33%.
        return String.Format("{0:F0}%".NlsNeutral(), zoomFactor * 100).UiString();
    }

    public ContextMenu GetZoomMenu()
    {
        ContextMenu menu = new ContextMenu();

        foreach (double factor in ZoomMenuFactors)
        {
            MenuItem item = new MenuItem();
            item.Header = PrintZoomFactor(factor);
            // Each handler captures that iteration's factor, so each item sets its own value.
            item.Click += delegate { SetZoomFactor(factor); };
            menu.Items.Add(item);
        }

        AppendToZoomMenu(menu);

        if (DefaultZoomFactor.HasValue)
        {
            // The separator depends only on the factor items, not on anything AppendToZoomMenu
            // added.
            if (ZoomMenuFactors.Count != 0) menu.Items.Add(new Separator());

            MenuItem item = new MenuItem();
            item.Header = UiStrings.Global__Default.UiString();
            item.Click += delegate { ZoomToDefault(); };
            menu.Items.Add(item);
        }

        // Returns null rather than an empty menu when there are no factors, no appended items and
        // no default.
        return menu.Items.Count != 0 ? menu : null;
    }

    /// <summary>
    /// Hook for subclasses to add items after the factor entries and before the Default entry.
    /// </summary>
    protected virtual void AppendToZoomMenu(ContextMenu menu)
    {
    }

    public virtual void SetZoomFactor(double factor)
    {
        ZoomFactor = factor;
    }

    public virtual bool ShowZoomBar
    {
        get { return true; }
    }

    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(String propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Forwards every dependency-property change on this object to PropertyChanged under the
    /// property's name.
    /// </summary>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        OnPropertyChanged(e.Property.Name);
    }

    #endregion

    /// <summary>
    /// Walks the steps from the top down, skipping those above the current factor. The first step
    /// at or below it is passed over, and the next one, or the next Large one for large steps, is
    /// returned. Example with [0.1 L, 0.5, 1 L, 2 L, 4 L] and current 1: 4 and 2 are skipped, 1 is
    /// passed over, so a small step gives 0.5 and a large step gives 0.1. Without a candidate it
    /// returns MinimumZoomFactor.
    /// </summary>
    public double GetNextSmallerValue(double currentZoomFactor, bool largeStep)
    {
        bool isEqualOrGreaterThanCurrentZoomFactor = true;
        for (int i = PredefinedValues.Count - 1; i >= 0; i--)
        {
            ZoomValue val = PredefinedValues[i];

            if (isEqualOrGreaterThanCurrentZoomFactor)
            {
                if (val.Value <= currentZoomFactor)
                    isEqualOrGreaterThanCurrentZoomFactor = false;
            }
            else
            {
                if (largeStep && !val.Large)
                    continue;

                return val.Value;
            }
        }

        return MinimumZoomFactor;
    }

    /// <summary>
    /// Mirror of GetNextSmallerValue, walking up from the bottom. With [0.1 L, 0.5, 1 L, 2 L, 4 L]
    /// and current 1, both step kinds return 2, and without a candidate it returns
    /// MaximumZoomFactor.
    /// </summary>
    public double GetNextLargerValue(double currentZoomFactor, bool largeStep)
    {
        bool isEqualOrSmallerThanCurrentZoomFactor = true;
        for (int i = 0; i < PredefinedZoomFactors.Count; i++)
        {
            ZoomValue val = PredefinedValues[i];

            if (isEqualOrSmallerThanCurrentZoomFactor)
            {
                if (val.Value >= currentZoomFactor)
                    isEqualOrSmallerThanCurrentZoomFactor = false;
            }
            else
            {
                if (largeStep && !val.Large)
                    continue;

                return val.Value;
            }
        }

        return MaximumZoomFactor;
    }

    /// <summary>
    /// A zoom step and whether large steps stop on it. Its own equality and hash include Large,
    /// while the nested Comparer looks only at Value, so GetPredefinedValues treats two steps that
    /// differ only in Large as one.
    /// </summary>
    protected struct ZoomValue : IEquatable<ZoomValue>
    {
        public double Value { get; set; }
        public bool Large { get; set; }

        /// <summary>
        /// A step made this way is small, so large steps skip it.
        /// </summary>
        public ZoomValue(double value)
            : this(value, false)
        {
        }

        public ZoomValue(double value, bool isLarge)
            : this()
        {
            Value = value;
            Large = isLarge;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode() ^ Large.GetHashCode();
        }

        public bool Equals(ZoomValue other)
        {
            return Value == other.Value && Large == other.Large;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ZoomValue)) return false;

            return Equals((ZoomValue)obj);
        }

        public static bool operator ==(ZoomValue left, ZoomValue right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ZoomValue left, ZoomValue right)
        {
            return !left.Equals(right);
        }

        public class Comparer : IEqualityComparer<ZoomValue>
        {
            public static readonly Comparer Default = new Comparer();

            public bool Equals(ZoomValue x, ZoomValue y)
            {
                return x.Value == y.Value;
            }

            public int GetHashCode(ZoomValue obj)
            {
                return obj.Value.GetHashCode();
            }
        }
    }
}

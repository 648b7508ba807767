/*
 * Bindable holder for one chart value and its display colours, which raises PropertyChanged
 * through the ViewModel base class.
 */
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;

public class ValueItem : ViewModel
{
    #region ShowValueColor ¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯

    private bool _ShowValueColor;
    public bool ShowValueColor
    {
        get { return _ShowValueColor; }
        // Unlike the other setters, this one notifies on every assignment, even when the value is
        // unchanged.
        set
        {
            _ShowValueColor = value;
            OnPropertyChanged(nameof(ShowValueColor));
        }
    }
    #endregion

    #region ValueBackgroundColor ¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯
    private Color _ValueBackgroundColor;
    public Color ValueBackgroundColor
    {
        get { return _ValueBackgroundColor; }
        set
        {
            // Color is a struct compared by its channel values, so assigning an equal colour
            // raises no notification.
            var changed = _ValueBackgroundColor != value;
            _ValueBackgroundColor = value;
            if (changed) OnPropertyChanged(nameof(ValueBackgroundColor));
        }
    }
    #endregion

    #region ValueForegroundColor ¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯
    private Color _ValueForegroundColor;
    public Color ValueForegroundColor
    {
        get { return _ValueForegroundColor; }
        set
        {
            var changed = _ValueForegroundColor != value;
            _ValueForegroundColor = value;
            if (changed) OnPropertyChanged(nameof(ValueForegroundColor));
        }
    }
    #endregion

    #region HasOwnColor ¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯
    private bool _HasOwnColor;
    public bool HasOwnColor
    {
        get { return _HasOwnColor; }
        set
        {
            // The flag is stored either way, but the event fires only when it actually flips.
            var changed = _HasOwnColor != value;
            _HasOwnColor = value;
            if (changed) OnPropertyChanged(nameof(HasOwnColor));
        }
    }
    #endregion

    #region Value ¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯
    private double _Value;
    public double Value
    {
        get { return _Value; }
        set
        {
            // Notifies only on a real change. Because NaN never equals itself, assigning NaN again
            // still raises the event.
            var changed = _Value != value;
            _Value = value;
            if (changed) OnPropertyChanged(nameof(Value));
        }
    }
    #endregion
}

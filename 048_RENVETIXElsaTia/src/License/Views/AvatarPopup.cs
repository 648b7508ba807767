/*
 * Provides a popup whose only child is a ContentPresenter that displays the popup itself. As a
 * result, the style given in ContentStyle renders the avatar name, the info text and the two
 * commands from the popup's own properties. The shared VerticalOffsetConverter works out a
 * vertical offset from two heights plus an optional extra offset. It falls back to 0 whenever its
 * inputs are missing or unusable.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

using RENVETIX.ElsaTia.UI;

using SysExt = System.MathExtensions;

namespace RENVETIX.ElsaTia.License.Views;

public class AvatarPopup : Popup
{
    /// <summary>
    /// ContentStyle is not applied to the popup. The constructor binds it onto the inner
    /// presenter's Style.
    /// </summary>
    public static readonly DependencyProperty ContentStyleProperty = DependencyProperty.Register(nameof(ContentStyle), typeof(Style), typeof(AvatarPopup), new PropertyMetadata(null));
    public static readonly DependencyProperty AvatarNameProperty = DependencyProperty.Register(nameof(AvatarName), typeof(string), typeof(AvatarPopup), new PropertyMetadata(null));
    public static readonly DependencyProperty AvatarInfoProperty = DependencyProperty.Register(nameof(AvatarInfo), typeof(string), typeof(AvatarPopup), new PropertyMetadata(null));
    public static readonly DependencyProperty SignOutAndRestartCommandProperty = DependencyProperty.Register(nameof(SignOutAndRestartCommand), typeof(ICommand), typeof(AvatarPopup), new PropertyMetadata(null));
    public static readonly DependencyProperty ShowLicenseInfoCommandProperty = DependencyProperty.Register(nameof(ShowLicenseInfoCommand), typeof(ICommand), typeof(AvatarPopup), new PropertyMetadata(null));

    static AvatarPopup()
    {
        // This makes WPF look up the theme style keyed by AvatarPopup instead of the Popup style.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(AvatarPopup), new FrameworkPropertyMetadata(typeof(AvatarPopup)));
    }

    public AvatarPopup()
    {
        // The presenter's content is the popup itself, so a template applied through ContentStyle
        // can bind to AvatarName, AvatarInfo and the commands.
        var contentPresenter = new System.Windows.Controls.ContentPresenter();
        contentPresenter.Content = this;
        contentPresenter.Bind(StyleProperty, this, (AvatarPopup self) => self.ContentStyle); //because in setter of Child StyleProperty column thinks that the style should be applied for the content inside and not the presenter
        Child = contentPresenter;
    }

    public Style ContentStyle
    {
        get { return (Style)GetValue(ContentStyleProperty); }
        set { SetValue(ContentStyleProperty, value); }
    }

    public string AvatarName
    {
        get { return (string)GetValue(AvatarNameProperty); }
        set { SetValue(AvatarNameProperty, value); }
    }

    public string AvatarInfo
    {
        get { return (string)GetValue(AvatarInfoProperty); }
        set { SetValue(AvatarInfoProperty, value); }
    }

    public ICommand SignOutAndRestartCommand
    {
        get { return (ICommand)GetValue(SignOutAndRestartCommandProperty); }
        set { SetValue(SignOutAndRestartCommandProperty, value); }
    }

    public ICommand ShowLicenseInfoCommand
    {
        get { return (ICommand)GetValue(ShowLicenseInfoCommandProperty); }
        set { SetValue(ShowLicenseInfoCommandProperty, value); }
    }

    /// <summary>
    /// A single shared instance lets XAML refer to the converter statically.
    /// </summary>
    public static readonly IMultiValueConverter VerticalOffsetConverter = new VerticalOffsetConverterImplementation();
    private class VerticalOffsetConverterImplementation : IMultiValueConverter
    {
        /// <summary>
        /// values[0] is the popup height and values[1] is the content height. The optional
        /// parameter is an extra offset. The result is (h0 + h1) / -2 - extra. For example, 40 and
        /// 200 with parameter 10 give 240 / -2 - 10 = -130.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Any count other than two, or an unset value, skips straight to returning 0.
                if (values != null && values.Length == 2 && values[0] != DependencyProperty.UnsetValue && values[1] != DependencyProperty.UnsetValue)
                {
                    double popupHeight = System.Convert.ToDouble(values[0]);
                    double styleContentHeight = System.Convert.ToDouble(values[1]);
                    double extraOffset = 0;
                    // A parameter that cannot be converted leaves the extra offset at 0 instead of
                    // failing the whole conversion.
                    try
                    {
                        if (parameter != null)
                        {
                            extraOffset = System.Convert.ToDouble(parameter);
                        }
                    }
                    catch (FormatException) { } catch (InvalidCastException) { } catch (OverflowException) { }

                    if (SysExt.IsInfinityOrNan(popupHeight) == false && SysExt.IsInfinityOrNan(styleContentHeight) == false) // Sometimes styleContent is Infinity, if IsOpen is set to false but not yet fully closed. In that case we do not want to return 0
                    {
                        return (popupHeight + styleContentHeight) / -2 - extraOffset;
                    }
                }
            }
            catch (FormatException) { } catch (InvalidCastException) { } catch (OverflowException) { }

            // This is reached for missing or unset inputs, non-finite heights, or a height that
            // cannot be converted.
            return 0d;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The offset is one-way, so converting back is rejected.
            throw new NotSupportedException();
        }
    }
}

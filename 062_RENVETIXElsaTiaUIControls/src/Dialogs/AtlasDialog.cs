/*
 * Defines a dialog control, derived from EmbeddedDialog, whose image, title, subtitle, button
 * image, button text and button command are dependency properties, so they can be set in XAML and
 * bound to. The class holds no logic beyond storing these values. The static constructor points
 * WPF at a default style keyed by AtlasDialog rather than by the base type. Title is declared with
 * the new modifier and typed as UiString.
 */
using RENVETIX.ElsaTia.Common;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls.Dialogs
{
    public class AtlasDialog : EmbeddedDialog
    {
        /// <summary>
        /// Without this override the control would pick up the style keyed by its base class, not a
        /// style made for AtlasDialog.
        /// </summary>
        static AtlasDialog()
            => DefaultStyleKeyProperty.OverrideMetadata(typeof(AtlasDialog), new FrameworkPropertyMetadata(typeof(AtlasDialog)));
        public static readonly DependencyProperty DialogImageProperty =
            DependencyProperty.Register(nameof(DialogImage), typeof(ImageSource), typeof(AtlasDialog), new PropertyMetadata(null));
        public ImageSource DialogImage
        {
            get => (ImageSource)GetValue(DialogImageProperty);
            set => SetValue(DialogImageProperty, value);
        }

        /// <summary>
        /// Registered with AtlasDialog as owner and defaulting to UiString.Null, as Subtitle and
        /// ButtonText also do, so an unset text is UiString.Null rather than a null reference.
        /// </summary>
        public new static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(UiString), typeof(AtlasDialog), new PropertyMetadata(UiString.Null));
        public new UiString Title
        {
            get => (UiString)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public static readonly DependencyProperty SubtitleProperty =
            DependencyProperty.Register(nameof(Subtitle), typeof(UiString), typeof(AtlasDialog), new PropertyMetadata(UiString.Null));
        public UiString Subtitle
        {
            get => (UiString)GetValue(SubtitleProperty);
            set => SetValue(SubtitleProperty, value);
        }

        public static readonly DependencyProperty ButtonImageProperty =
            DependencyProperty.Register(nameof(ButtonImage), typeof(ImageSource), typeof(AtlasDialog), new PropertyMetadata(null));
        public ImageSource ButtonImage
        {
            get => (ImageSource)GetValue(ButtonImageProperty);
            set => SetValue(ButtonImageProperty, value);
        }

        public static readonly DependencyProperty ButtonTextProperty =
            DependencyProperty.Register(nameof(ButtonText), typeof(UiString), typeof(AtlasDialog), new PropertyMetadata(UiString.Null));
        public UiString ButtonText
        {
            get => (UiString)GetValue(ButtonTextProperty);
            set => SetValue(ButtonTextProperty, value);
        }

        /// <summary>
        /// Null by default. It is only stored here, and nothing in this class executes the command.
        /// </summary>
        public static readonly DependencyProperty ButtonCommandProperty =
            DependencyProperty.Register(nameof(ButtonCommand), typeof(ICommand), typeof(AtlasDialog), new PropertyMetadata(null));
        public ICommand ButtonCommand
        {
            get => (ICommand)GetValue(ButtonCommandProperty);
            set => SetValue(ButtonCommandProperty, value);
        }

    }
}

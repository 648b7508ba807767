/*
 * A templatable control that carries a reference to an EmbeddedDialog in its Dialog dependency
 * property, which defaults to null.
 */
namespace RENVETIX.ElsaTia.UI
{
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Dialog child control.
	/// </summary>
	public class EmbeddedDialogContent : Control
    {
        public EmbeddedDialog Dialog
        {
            get => (EmbeddedDialog)GetValue(DialogProperty);
            set => SetValue(DialogProperty, value);
        }

        public static readonly DependencyProperty DialogProperty = DependencyProperty.Register(
            nameof(Dialog),
            typeof(EmbeddedDialog),
            typeof(EmbeddedDialogContent),
            new PropertyMetadata(null));
    }
}

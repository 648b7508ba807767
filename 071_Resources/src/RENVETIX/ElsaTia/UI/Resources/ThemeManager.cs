/*
 * Holds one process-wide theme name and offers it as a binding for icon lookups. ThemeName reads
 * and writes a private holder that implements INotifyPropertyChanged, and ThemeNameBinding follows
 * the holder's Value one way. As a result, every multi-binding that includes it converts again
 * when the theme is set. The static constructor sets "Normal" before the binding exists.
 */
namespace RENVETIX.ElsaTia.UI.Resources
{
	using System.ComponentModel;
	using System.Windows.Data;

	public static class ThemeManager
    {
        public const string RegularThemeName = "Normal";
        public const string DarkThemeName = "Dark";
        public const string HighContrastThemeName = "HighContrast";

	    private class ValueHolder : INotifyPropertyChanged
        {
            private string? _Value;
            public string? Value
            {
                get => _Value;
                set
                {
                    // Notifies only when the string actually differs, so setting the same theme
                    // again reloads no icons; string != compares by value.
                    bool isChanged = _Value != value;
                    _Value = value;
                    if (isChanged)
                        OnPropertyChanged("Value");
                }
            }

            public event PropertyChangedEventHandler? PropertyChanged;

            private void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private static readonly ValueHolder ThemeNameHolder = new ValueHolder();

        internal static readonly Binding ThemeNameBinding;

        public static string ThemeName
        {
            get => ThemeNameHolder.Value!;
            set => ThemeNameHolder.Value = value;
        }

        static ThemeManager()
        {
            ThemeName = RegularThemeName;
            ThemeNameBinding = new Binding("Value");
            ThemeNameBinding.Mode = BindingMode.OneWay;
            ThemeNameBinding.Source = ThemeNameHolder;
        }
    }
}

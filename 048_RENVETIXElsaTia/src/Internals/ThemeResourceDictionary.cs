/*
 * A resource dictionary that loads one of six URIs as its Source, chosen by the application's
 * color theme and, under high contrast, by the current high-contrast mode. Every URI setter stores
 * its value and calls UpdateSource. UpdateSource reads the theme afresh each time, so calling it
 * again picks up a theme that has changed since.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.Internals
{
	public class ThemeResourceDictionary : ResourceDictionary
	{
		#region Properties

		private Uri _ElsaTiaSource;
		public Uri ElsaTiaSource
		{
			get => _ElsaTiaSource;
			// Every setter reloads Source immediately. While XAML assigns these properties one by
			// one, Source may briefly point at a URI other than the final one, and is left as it
			// is while the chosen URI is still unset.
			set
			{
				_ElsaTiaSource = value;
				UpdateSource();
			}
		}

		private Uri _DarkSource;
		public Uri DarkSource
		{
			get => _DarkSource;
			set
			{
				_DarkSource = value;
				UpdateSource();
			}
		}

		private Uri _HighContrastThemeHC1;
		public Uri HighContrastThemeHC1
		{
			get => _HighContrastThemeHC1;
			set
			{
				_HighContrastThemeHC1 = value;
				UpdateSource();
			}
		}

		private Uri _HighContrastThemeHC2;
		public Uri HighContrastThemeHC2
		{
			get => _HighContrastThemeHC2;
			set
			{
				_HighContrastThemeHC2 = value;
				UpdateSource();
			}
		}

		private Uri _HighContrastThemeBlack;
		public Uri HighContrastThemeBlack
		{
			get => _HighContrastThemeBlack;
			set
			{
				_HighContrastThemeBlack = value;
				UpdateSource();
			}
		}

		private Uri _HighContrastThemeWhite;
		public Uri HighContrastThemeWhite
		{
			get => _HighContrastThemeWhite;
			set
			{
				_HighContrastThemeWhite = value;
				UpdateSource();
			}
		}

		internal void UpdateSource()
		{
			// For example, with HighContrast and mode HC3, HighContrastThemeBlack is chosen. Any
			// unlisted theme or mode falls back to ElsaTiaSource.
			ColorThemeOption theme = App.ColorTheme;
			Uri resourceUri = theme switch
			{
				ColorThemeOption.ElsaTiaLight => ElsaTiaSource,
				ColorThemeOption.ElsaTiaDark => DarkSource,
				ColorThemeOption.HighContrast => ColorThemeManager.Current.HighContrastMode switch
				{
					HighContrastOption.HC1 => HighContrastThemeHC1,
					HighContrastOption.HC2 => HighContrastThemeHC2,
					HighContrastOption.HC3 => HighContrastThemeBlack,
					HighContrastOption.HC4 => HighContrastThemeWhite,
					_ => ElsaTiaSource,
				},
				_ => ElsaTiaSource,
			};
			// A null choice leaves Source as it was, so whatever was loaded before stays in effect
			// until the chosen URI is assigned.
			if (resourceUri != null)
			{
				Source = resourceUri;
			}
		}
		#endregion
	}
}

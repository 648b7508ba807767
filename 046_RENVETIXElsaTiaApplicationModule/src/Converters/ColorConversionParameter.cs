/*
 * Selects whether a color conversion targets the foreground or the background.
 */
using RENVETIX.ElsaTia.UI.ViewModels;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Converters
{
	public enum ColorConversionParameter
	{
		Foreground,
		Background,
	}
}

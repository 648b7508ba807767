// Stand-in for the application theming switch of the WPF controls (DevExpress.Xpf.Core). The
// stand-in controls are plain WPF controls and draw no theme of their own, so the name is only kept.
namespace DevExpress.Xpf.Core
{
	/// <summary>The theme that the controls of the application use.</summary>
	public static class ApplicationThemeHelper
	{
		/// <summary>The name of the theme ("None": the controls' plain look).</summary>
		public static string ApplicationThemeName { get; set; } = "None";
	}
}

/*
 * Code-behind for a ribbon tab collection declared in XAML; the constructor only loads that markup
 * through InitializeComponent.
 */
using System.Windows;
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
	/// <summary>
	/// Interaction logic for VideoDocumentRibbonTabs.xaml
	/// </summary>
	internal partial class VideoDocumentRibbonTabs : RibbonTabsCollection
	{
		#region Construction

		public VideoDocumentRibbonTabs()
		{
			InitializeComponent();
		}

		#endregion
	}
}

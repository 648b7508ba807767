/*
 * Two opacity settings, high and low, for use inside this module.
 */
using RENVETIX.ElsaTia.UI;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
	internal enum OpacityLevel
	{
		High,
		Low
	}
}

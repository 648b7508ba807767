/*
 * A transparent, stretched border that is not hit-test visible, so it fills its space without
 * catching mouse input.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Framework.Internal;

internal class PrimaryDockArea: Border
{
	public PrimaryDockArea()
	{
		IsHitTestVisible = false;
		HorizontalAlignment = HorizontalAlignment.Stretch;
		VerticalAlignment = VerticalAlignment.Stretch;
		Background = Brushes.Transparent;
	}

	public override string ToString()
	{
		return base.ToString();
	}
}

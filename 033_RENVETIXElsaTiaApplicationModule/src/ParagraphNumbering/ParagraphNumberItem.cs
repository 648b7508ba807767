/*
 * Container for a single paragraph number, with no behavior of its own beyond taking the default
 * style keyed to its type.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.ParagraphNumbering;

internal class ParagraphNumberItem : Control
{
	static ParagraphNumberItem()
	{
		FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ParagraphNumberItem), (PropertyMetadata)new FrameworkPropertyMetadata((object)typeof(ParagraphNumberItem)));
	}
}

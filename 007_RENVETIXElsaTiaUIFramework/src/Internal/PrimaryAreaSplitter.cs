/*
 * A grid splitter that uses its own default style and exposes a shared splitter thickness of 5.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Framework.Internal;

internal class PrimaryAreaSplitter : GridSplitter
{
    static PrimaryAreaSplitter()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(PrimaryAreaSplitter), new FrameworkPropertyMetadata(typeof(PrimaryAreaSplitter)));
    }


	internal static readonly double SplitterThickness = 5;
}

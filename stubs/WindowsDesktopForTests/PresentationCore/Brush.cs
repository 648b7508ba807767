// Test-run stand-in for PresentationCore's brushes (System.Windows.Media), written from the
// program's callers: the model hands a code's colour out as a solid brush.
namespace System.Windows.Media
{
	/// <summary>Paints an area.</summary>
	public abstract class Brush
	{
	}

	/// <summary>Paints an area with one colour.</summary>
	public sealed class SolidColorBrush : Brush
	{
		/// <summary>A brush of the colour.</summary>
		public SolidColorBrush(Color color)
		{
			Color = color;
		}

		/// <summary>The brush's colour.</summary>
		public Color Color { get; set; }
	}
}

// Stand-in for the brushes and pens of the rich-text control's page painter (DevExpress.Xpf.RichEdit):
// RichEditBrush (a colour to fill with) and RichEditPenBase / RichEditPen (a colour and thickness
// to draw lines with).
using System.Windows.Media;

namespace DevExpress.Xpf.RichEdit
{
	/// <summary>A colour to fill with.</summary>
	public class RichEditBrush
	{
		/// <summary>Makes a brush of <paramref name="color"/>.</summary>
		public RichEditBrush(Color color) { Color = color; }

		/// <summary>The colour.</summary>
		public Color Color { get; }
	}

	/// <summary>A colour and thickness to draw lines with.</summary>
	public class RichEditPenBase
	{
		/// <summary>Makes a pen.</summary>
		public RichEditPenBase(Color color, double thickness)
		{
			Color = color;
			Thickness = thickness;
		}

		/// <summary>The colour.</summary>
		public Color Color { get; }

		/// <summary>The thickness.</summary>
		public double Thickness { get; }
	}

	/// <summary>A solid pen.</summary>
	public class RichEditPen : RichEditPenBase
	{
		/// <summary>Makes a pen of <paramref name="color"/> and <paramref name="thickness"/>.</summary>
		public RichEditPen(Color color, double thickness) : base(color, thickness) { }
	}
}

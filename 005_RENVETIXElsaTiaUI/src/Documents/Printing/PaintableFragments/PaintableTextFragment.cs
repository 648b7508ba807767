/*
 * Text fragment holding its original text plus a settable font, prefix flag, formatted text and
 * replacement text. The constructor registers no size, so GetSize gives 0×0 until RegisterSize is
 * called.
 */
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using System.Drawing;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments
{
	public class PaintableTextFragment : PaintableFragment
	{
		public string Text { get; }
		public bool IsPrefix { get; set; }

		public System.Drawing.Font Font { get; set; }
		public string ReplacementText { get; set; }
		public FormattedText FormattetText { get; set; }

		public string TextToBeUsed
		{
			get
			{
				// An empty replacement counts as unset, so assigning "" falls back to Text instead
				// of blanking it.
				if (string.IsNullOrEmpty(ReplacementText) == false)
					return ReplacementText;

				return Text;
			}
		}

		public PaintableTextFragment(string text, bool orientationVertical)
			: base(orientationVertical)
		{
			this.Text = text;
		}

		
	}
}

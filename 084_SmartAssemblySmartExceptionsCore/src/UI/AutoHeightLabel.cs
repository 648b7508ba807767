/*
 * Label that sets its own height to fit its text, re-measured at the current width whenever font,
 * size or text changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmartAssembly.SmartExceptionsCore.UI
{
	[DesignerCategory("Code")]
	public class AutoHeightLabel : Label
	{
		public AutoHeightLabel()
		{
			FlatStyle = FlatStyle.System;
			// An ampersand in the text shows as written.
			UseMnemonic = false;
		}
		
		
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);			
			AdjustHeight();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			AdjustHeight();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			AdjustHeight();
		}
		
		
		private void AdjustHeight()
		{
			try
			{
				using (Graphics g = CreateGraphics())
				{
					int height = 0;

					// Height stays unchanged on a zero or negative result; any exception here is
					// swallowed.
					if ((height = Win32.GetMultiLineTextHeight(g, Text, Font, Width)) > 0)
						Height = height;
				}
			}
			catch {}
		}
	}
}

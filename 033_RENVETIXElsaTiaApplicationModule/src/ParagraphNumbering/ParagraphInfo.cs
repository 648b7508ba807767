/*
 * Immutable record of one paragraph's number, its vertical extent between Top and Bottom, and an
 * optional text location.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.ParagraphNumbering
{
  internal class ParagraphInfo
  {
    public ParagraphInfo(int number, ITextLocation location, double top, double bottom) {
      this.ParagraphNumber = number;
      this.Location = location;
      this.Top = top;
      this.Bottom = bottom;
    }

    public int ParagraphNumber { get; }
    public double Top { get; }
    public double Bottom { get; }
    public double Height => (this.Bottom - this.Top).AtLeast(0);


    public ITextLocation? Location { get; }

    public override string ToString() {
      // N0 prints the coordinates as whole numbers, e.g. "§4: 120..180", followed by the
      // location's text range in parentheses.
      return $"§{this.ParagraphNumber}: {this.Top:N0}..{this.Bottom:N0} ({this.Location?.TextRange})";
    }
  }
}

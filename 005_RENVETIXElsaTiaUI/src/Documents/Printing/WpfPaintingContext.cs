using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.UI.Documents.Printing
{
  /// <summary>
  /// WPF drawing on a DrawingContext. Each push must be matched by a Pop on the same context.
  /// </summary>
  public class WpfPaintingContext : PaintingContext<Brush, Pen>
  {
    private readonly DrawingContext CurrentContext;

    public WpfPaintingContext(DrawingContext context, Unit unit, DocumentUnitConverter unitConverter) : base(unit, unitConverter)
    {
      CurrentContext = context;
    }

    public void DrawImage(ImageSource imageSource, Rect rectangle)
    {
      CurrentContext.DrawImage(imageSource, rectangle);
    }

    protected override Point DrawIcon(PaintableIcon fragment, Point origin)
    {
      if (fragment.Icon is WrappedIcon<ImageSource> icon)
      {
        var bitmapSource = icon.Icon;
        var bounds = new Rect(origin, fragment.GetSize(LayoutUnit).ToWpf());
        CurrentContext.DrawImage(bitmapSource, bounds);
      }

      // The origin advances even when the icon is not an ImageSource and nothing is drawn.
      return MovedOrigin(origin, fragment);
    }

    public override Point DrawText(PaintableTextFragment fragment, Point origin)
    {
      var moveTransform = new TranslateTransform(origin.X, origin.Y);
      CurrentContext.PushTransform(moveTransform);

      if (!fragment.OrientationVertical)
      {
        CurrentContext.DrawText(fragment.FormattetText, new Point(0, 0));
      }
      else
      {
        // A 90° rotation followed by an upward shift by the text height keeps the rotated text
        // inside the box that starts at the origin.
        CurrentContext.PushTransform(new RotateTransform(angle: 90));
        CurrentContext.PushTransform(new TranslateTransform(0, offsetY: -fragment.FormattetText.Height));
        CurrentContext.DrawText(fragment.FormattetText, new Point(0, 0));
        CurrentContext.Pop();
        CurrentContext.Pop();
      }
      CurrentContext.Pop();

      return MovedOrigin(origin, fragment);
    }

    public override void DrawRectangle(Brush fill, Pen stroke, Rect rect)
    {
      CurrentContext.DrawRectangle(fill, stroke, rect);
    }

    public override void PushTranslate(Point origin)
    {
      CurrentContext.PushTransform(new TranslateTransform(origin.X, origin.Y));
    }

    public override void PushClip(Rect clipRectangle)
    {
      CurrentContext.PushClip(new RectangleGeometry(clipRectangle));
    }

    public override void Pop()
    {
      CurrentContext.Pop();
    }

    public override void DrawEllipse(Brush fill, Pen strole, Rect rect)
    {
      // Centre is relative to the rect's size only, not its X and Y, so callers position it with a
      // pushed translate.
      CurrentContext.DrawEllipse(fill, strole, new Point(rect.Width / 2.0, rect.Height / 2.0), rect.Width / 2.0, rect.Height / 2.0);
    }

    public override PaintableTextFragment GetMeasuredTextFragment(string text, string fallbackText, DocumentUnitValue limit, bool orientationVertical)
    {
      var textFragment = new PaintableTextFragment(text, orientationVertical: orientationVertical);
      var textSize = MeasureTextSize(textFragment, fallbackText, limit: limit);

      // in WPF, MeasureTextSize may return a size expressed in any unit (Pixel is commonly chosen);
      // when we created the painting context the documents unit conversion system was intiialized to WPF's coordinate system
      // (let's pretend we had defined the PaintingContext.UnitConverter property as a protected property; PaintingContext is abstract, member is protected in principle,
      // but actually it is public here)
      // this may result in a conversion unit being unable to map the "WPF size unit" to the current layout unit (which is likely to be not equal to "WPF size unit").
      // to ensure that we later on, when the fragment needs to return a size = can access one, we ensure now /as an exception to the rule/ to have the respective
      // size representation available in the size we're going to ask later on.

      var convertedSize = ConvertToLayoutUnit(textSize);
      // Registers the converted size only when it differs, since the pixel size is already
      // registered.
      if (convertedSize != null && convertedSize != textSize)
      {
        textFragment.RegisterSize(convertedSize);
      }

      return textFragment;
    }

    private SizeInDocumentUnits MeasureTextSize(PaintableTextFragment textFragment, string fallbackText, System.Drawing.Font font = null, DocumentUnitValue limit = null)
    {
      var text = textFragment.Text;

      // The orientation of the printed text; vertical text is measured as a rotated box below.
      var orientationVertical = textFragment.OrientationVertical;
      textFragment.Font = font;

      double dpPResolvution = 1.0;
      SizeInDocumentUnits size = default;
      textFragment.FormattetText = new FormattedText(textToFormat: text, culture: CultureInfo.CurrentCulture, flowDirection: FlowDirection.LeftToRight, typeface: new Typeface(PrintLayoutSettings.DefaultFontFamily), emSize: 8.0, foreground: Brushes.Black, pixelsPerDip: dpPResolvution);
      // One line with a character ellipsis: text longer than MaxTextWidth is cut off with "…".
      textFragment.FormattetText.MaxLineCount = 1;
      textFragment.FormattetText.Trimming = TextTrimming.CharacterEllipsis;
      if (limit != null)
      {
        textFragment.FormattetText.MaxTextWidth = limit.AsFloat();
      }
      var sizeF = new System.Drawing.SizeF(Convert.ToSingle(textFragment.FormattetText.WidthIncludingTrailingWhitespace),
                                           Convert.ToSingle(textFragment.FormattetText.Height));

      // For vertical text, width and height are swapped, so the size describes the rotated box.
      if (orientationVertical)
      {
        size = new SizeInDocumentUnits(widthValue: sizeF.Height, heightValue: sizeF.Width, Unit.Pixel);
      }
      else
      {
        size = new SizeInDocumentUnits(widthValue: sizeF.Width, heightValue: sizeF.Height, Unit.Pixel);
      }

      textFragment.RegisterSize(size);

      return size;
    }

    protected override Brush CreateBrush(Color color)
    {
      return new SolidColorBrush(color);
    }
  }
}

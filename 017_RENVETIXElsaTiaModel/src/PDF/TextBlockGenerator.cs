/*
 * Splits a stream of (character index, rectangle) pairs into TextBlock groups by comparing each
 * rectangle with the position of the previously added one. Characters must arrive in reading
 * order, because each decision looks only at the previous coordinates and at XThreshold and
 * YThreshold. TextBlockKeyValueComparer orders pairs by index. TextBlockLatinBoundingComparer
 * orders blocks by column and height.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using RENVETIX.ElsaTia.Common.Pdf.Model;

namespace RENVETIX.ElsaTia.Model.PDF;

public class TextBlockGenerator : IDisposable {
    /// <summary>
    /// Position of the last character added; the first Add overwrites it.
    /// </summary>
    private double yCoordinate = int.MinValue;
    private double xCoordinate = int.MinValue;

    public TextBlockGenerator()
    {
        TextBlocks = new List<TextBlock>();
    }

    public List<TextBlock> TextBlocks { get; }

    public int YThreshold { get; set; }

    public int XThreshold { get; set; }

    private TextBlock Current;

    public void Add(KeyValuePair<int, Rect> kv)
    {
        if (Current == null)
        {
            CreateTextBlock();
            xCoordinate = kv.Value.X;
            yCoordinate = kv.Value.Y;
        }

        // Zero-sized rectangles join the current block without moving the reference position.
        if(kv.Value.Width == 0 && kv.Value.Height == 0)
        {
            Current.Add(kv);
            return;
        }

        // A character at the same Y and less than XThreshold to the right of the previous one
        // stays on that line in the current block.
        if (kv.Value.Y == yCoordinate)
        {
            if (xCoordinate + XThreshold > kv.Value.X)
            {
                AddKeyValuePair(kv);
                return;
            }
        }

        // A slightly different Y still joins the block when it lies within YThreshold of the
        // previous Y and X is near or left of it. Example with XThreshold 10 and YThreshold 5,
        // after (100, 200): (40, 203) joins as the start of the next line, while (300, 230) opens
        // a new block.
        var roundedYOfPreviousChar = Math.Round(yCoordinate - YThreshold);
        var roundedYOfCurrentChar = Math.Round(kv.Value.Y);
        if (roundedYOfPreviousChar <= roundedYOfCurrentChar)
        {
            if (yCoordinate + YThreshold > kv.Value.Y)
            {
                if (xCoordinate + XThreshold > kv.Value.X || xCoordinate > kv.Value.X)
                {
                    AddKeyValuePair(kv);
                    return;
                }
            }
        }

        // Any other character starts a new block and becomes the new reference.
        CreateTextBlock();

        AddKeyValuePair(kv);
    }

    private void AddKeyValuePair(KeyValuePair<int, Rect> kv)
    {
        Current.Add(kv);
        xCoordinate = kv.Value.X;
        yCoordinate = kv.Value.Y;
    }

    private void CreateTextBlock()
    {
        Current = new TextBlock();
        TextBlocks.Add(Current);
    }

  /// <summary>
  /// Clearing Current makes the next Add start a fresh block.
  /// </summary>
  public void Dispose()
  {
      TextBlocks.Clear();
      Current = null;
      }
    }

    /// <summary>
    /// Orders pairs by character index only.
    /// </summary>
    public class TextBlockKeyValueComparer : IComparer<KeyValuePair<int, Rect>>
    {
        int IComparer<KeyValuePair<int, Rect>>.Compare ( KeyValuePair<int, Rect> x, KeyValuePair<int, Rect> y)
        {
            return x.Key.CompareTo(y.Key);
        }
    }

  public class TextBlockLatinBoundingComparer : IComparer<TextBlock>
    {
        int IComparer<TextBlock>.Compare(TextBlock x, TextBlock y)
        {
            // This is reference equality, because TextBlock does not override Equals.
            if (x.Equals(y))
            {
                return 0;
            }

            // xp2..xp1 is the middle third of x's width. If y's horizontal centre falls strictly
            // inside it, the blocks share a column and the one with the smaller top Y comes first.
            // Example: x from 0 to 90 gives 30..60, and y from 10 to 90 has centre 50, so they are
            // ordered by Y.
            var xp1 = x.Bounding.TopRight.X -(x.Bounding.TopRight.X - x.Bounding.TopLeft.X) / 3.0;
            var xp2 = x.Bounding.TopLeft.X +(x.Bounding.TopRight.X - x.Bounding.TopLeft.X) / 3.0;
            var ymid = ((y.Bounding.TopRight.X - y.Bounding.TopLeft.X) / 2.0) + y.Bounding.TopLeft.X;
            var ret = 0;
            if (xp1 > ymid && xp2 < ymid)
            {
                if(x.Bounding.Y <= y.Bounding.Y)
                {
                    ret = -1;
                }
                else
                {
                    ret = 1;
                }

            }
            else if (x.Bounding.X != y.Bounding.X)
            {
                // Blocks in different columns are ordered left to right.
                ret = x.Bounding.X.CompareTo(y.Bounding.X);
            }
            else if(x.Bounding.Y <= y.Bounding.Y)
            {
                ret = -1;
            }
            else
            {
                ret = 1;
            }

            // Blocks with the same top Y are ordered left to right.
            if (x.Bounding.Y == y.Bounding.Y)
            {
                ret = x.Bounding.X.CompareTo(y.Bounding.X);
            }

            // Identical top-left corners compare equal, overriding the results above.
            if (x.Bounding.X == y.Bounding.X)
            {
                if (x.Bounding.Y == y.Bounding.Y)
                {
                    ret = 0;
                }
            }

            return ret;
        }
    }

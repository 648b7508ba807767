using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.PDF;

public class TextBlock
{
    private Rect boundingRectangle;
    private List<KeyValuePair<int, Rect>> characterRectanglesWithIndex;
    private string text;
    private string correctedText;
    private TextBlock _followingTextblock;

    public TextBlock()
    {
        boundingRectangle = new Rect();
        characterRectanglesWithIndex = new List<KeyValuePair<int, Rect>>();
    }

    /// <summary>
    ///     The bounding rectangle encloses all rectangles enclosing the single glyphs in this text block.
    ///     A glyph is a graphical character - eg. a letter or a number.
    /// </summary>
    public Rect Bounding
    {
        get { return boundingRectangle; }
    }

    /// <summary>
    ///     Text content in this block.
    /// </summary>
    public string Text
    {
        get { return text; }
        set { text = value; }
    }

    public int ColumnId { get; set; }

    /// <summary>
    /// True only when a following block has been set.
    /// </summary>
    public bool HasFollowingTextblock
    {
        get
        {
            if (_followingTextblock != null)
            {
                return true;
            }

            return false;
        }
    }

    public TextBlock FollowingTextblock
    {
        get { return _followingTextblock; }
        set { _followingTextblock = value; }
    }

    public string CorrectedText
    {
        get { return correctedText; }
        set { correctedText = value; }
    }

    /// <summary>
    /// Returns the live list, so whatever a caller adds bypasses the bounding and needs a later
    /// CalculateBounding.
    /// </summary>
    public List<KeyValuePair<int, Rect>> CharacterRectanglesWithIndices
    {
        get
        {
            return characterRectanglesWithIndex;
        }
    }

    /// <summary>
    ///     This method adds a single character rectangle with the corresponding index to this text block.
    /// </summary>
    /// <param name="kv"></param>
    public void Add (KeyValuePair<int, Rect> kv)
    {
        characterRectanglesWithIndex.Add(kv);
    }

    /// <summary>
    ///     This method adds a list of glyph rectangles with their indices to this text block.
    /// </summary>
    /// <param name="rectangles"></param>
    public void Add (List<KeyValuePair<int, Rect>> rectangles)
    {
        characterRectanglesWithIndex.AddRange(rectangles);
    }

    public string GetText (int from, int to)
    {
        var start = Math.Min(from, to);
        var end = Math.Max(from, to);

        start = start < 1 ? 1 : start;
        end = end > Text.Length ? Text.Length : end;

        // Indexes run from 1 and both ends are included, so from=2, to=4 on "abcdef" returns
        // "bcd". The arguments may come in either order and are clamped to the text.
        return Text.Substring(start - 1, end - start +1 );
    }

    /// <summary>
    ///     Whenever modifications to this text block occurr we need to calculate the bounding of all the containing character rectangles.
    /// </summary>
    public void CalculateBounding ()
    {
        var bottom = double.MinValue;
        var top = double.MaxValue;
        var left = double.MaxValue;
        var right = double.MinValue;

        foreach (var kv in characterRectanglesWithIndex)
        {
            if (kv.Value.Left < left)
            {
                left = kv.Value.Left;
            }

            if(kv.Value.Right > right)
            {
                right = kv.Value.Right;
            }

            if(kv.Value.Top<top)
            {
                top = kv.Value.Top;
            }

            if(kv.Value.Bottom>bottom)
            {
                bottom = kv.Value.Bottom;
            }
        }

        this.boundingRectangle = new Rect(left, top, right - left, bottom - top);
    }
}

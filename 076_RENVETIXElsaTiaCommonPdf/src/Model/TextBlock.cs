/*
 * Holds one block of text: the numbered character rectangles that belong to it, its text, an
 * optional link to the next block, and a bounding box that is derived from the characters on
 * demand.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Geometry;
using System.Windows;
using Rect = RENVETIX.ElsaTia.Common.Geometry.Rect;

namespace RENVETIX.ElsaTia.Common.Pdf.Model
{
    public class TextBlock
    {
        /// <summary>
        /// Stays at default(Rect) until CalculateBounding runs; adding characters does not update
        /// it.
        /// </summary>
        Rect boundingRectangle;
        private string text = string.Empty;
        readonly List<KeyValuePair<int, Rect>> characterRectanglesWithIndex;

        /// <summary>
        /// Null ends the chain; HasFollowingTextblock only tests this reference.
        /// </summary>
        TextBlock followingTextblock;

        public TextBlock()
        {
            boundingRectangle = default(Rect);
            characterRectanglesWithIndex = new List<KeyValuePair<int, Rect>>();
        }


        public Rect Bounding => boundingRectangle;

        //
        // Summary:
        //    Gets or sets the text.
        //
        // Value:
        //    The text.
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }



        //
        // Summary:
        //    Gets a value indicating whether this
	 // RENVETIX.ATLASti.Common.Pdf.Model.TextBlock has a following
	 // RENVETIX.ATLASti.Common.Pdf.Model.TextBlock
        //
        // Value:
        //    true if has following textblock, false if not.
        public bool HasFollowingTextblock
        {
            get
            {
                if (followingTextblock != null) { return true; }
                return false;
            }
        }

        public TextBlock FollowingTextblock
        {
            get => followingTextblock;
            set => followingTextblock = value;
        }

        /// <summary>
        /// Returns the stored list itself, so changes made through it change this block.
        /// </summary>
        public List<KeyValuePair<int, Rect>> CharacterRectanglesWithIndices => characterRectanglesWithIndex;

        public void Add(KeyValuePair<int, Rect> kv)
        {
            characterRectanglesWithIndex.Add(kv);
        }

        public void Add(List<KeyValuePair<int, Rect>> rectangles)
        {
            characterRectanglesWithIndex.AddRange(rectangles);
        }

        //
        // Summary:
        //        Gets the text from to.
        //
        // Parameters:
        //    from:
        //        The from.
        //
        //    to:
        //        to.
        //
        // Returns:
        //        The text from to.
        public string GetText(int from, int to)
        {
            // Positions are 1-based and inclusive, may come in either order and are clamped to the
            // text: for Text "Hello", GetText(4, 2) yields "ell" and GetText(0, 10) yields the
            // whole word.
            var min = Math.Min(from, to);
            var max = Math.Max(from, to);
            min = min < 1 ? 1 : min;
            max = max > this.Text.Length ? this.Text.Length : max;
            // An empty Text, or a range lying wholly outside it, makes max smaller than min and
            // returns an empty string.
            return max < min ? string.Empty : this.Text.Substring(min - 1, max - min + 1);
        }

        public void CalculateBounding()
        {
            // Builds the union of all character rectangles, taking Top as the smaller Y and Bottom
            // as the larger; with no characters the start values remain and the width and height
            // come out negative.
            var minY = double.MaxValue;
            var maxY = double.MinValue;
            var minX = double.MaxValue;
            var maxX = double.MinValue;
            foreach (var kv in characterRectanglesWithIndex)
            {
                if (kv.Value.Left < minX)
                {
                    minX = kv.Value.Left;
                }

                if (kv.Value.Right > maxX)
                {
                    maxX = kv.Value.Right;
                }

                if (kv.Value.Top < minY)
                {
                    minY = kv.Value.Top;
                }

                if (kv.Value.Bottom > maxY)
                {
                    maxY = kv.Value.Bottom;
                }
            }

            boundingRectangle = new Rect(minX, minY, maxX - minX, maxY - minY);
        }
    }
}

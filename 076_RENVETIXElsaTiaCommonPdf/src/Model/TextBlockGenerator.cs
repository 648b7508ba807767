/*
 * Splits a stream of numbered character rectangles into text blocks. Each Add compares the
 * character with the last one placed, whose position is held in xCoordinate and yCoordinate, and
 * either appends it to the current block or opens a new one, so the result depends on the order in
 * which characters are fed in.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Geometry;
using System.Windows;
using Rect = RENVETIX.ElsaTia.Common.Geometry.Rect;

namespace RENVETIX.ElsaTia.Common.Pdf.Model
{
    //
    // Summary:
	//        Generates text blocks for a PDF superimposed character grid. See.
	//        RENVETIX.ATLASti.Common.Pdf.Model.TextBlock
    public class TextBlockGenerator : IDisposable
    {

        public List<TextBlock> TextBlocks { get; }

        /// <summary>
        /// YThreshold and XThreshold default to 0 and set how far a character may lie from the last
        /// one and still join the block.
        /// </summary>
        public int YThreshold { get; set; }

        public int XThreshold { get; set; }


        private TextBlock Current = null;
        private double yCoordinate = int.MinValue;
        private double xCoordinate = int.MinValue;



        //
        // Summary:
        //        Initializes a new instance of the Atlasti.Common.Pdf.Model.TextBlockGenerator class.
        public TextBlockGenerator()
        {
            TextBlocks = new List<TextBlock>();
        }


        //
        // Summary:
        //        Adds a given kv.
        //
        // Parameters:
        //    kv:
        //        The kv.
        public void Add(KeyValuePair<int, Rect> kv)
        {
            if (Current == null)
            {
                CreateTextBlock();
                xCoordinate = kv.Value.X;
                yCoordinate = kv.Value.Y;
            }

            // Rectangles with no width and height join the current block without moving the
            // anchor.
            if (kv.Value.Width == 0 && kv.Value.Height == 0)
            {
                Current?.Add(kv);
                return;
            }

            if (kv.Value.Y == yCoordinate)
            {
                if (xCoordinate + XThreshold > kv.Value.X)
                {
                    AddKeyValuePair(kv);
                    return;
                }
            }

            if (Math.Round(yCoordinate - YThreshold) > Math.Round(kv.Value.Y))
            {
            }
            else
            {
                // Joins when Y is within YThreshold of the anchor and X is below anchor X plus
                // XThreshold: with thresholds 10 and 5 and anchor (100, 200), a character at (300,
                // 203) passes the Y test but fails the X test and starts a new block.
                if (yCoordinate + YThreshold > kv.Value.Y)
                {
                    if (xCoordinate + XThreshold > kv.Value.X || xCoordinate > kv.Value.X)
                    {
                        AddKeyValuePair(kv);
                        return;
                    }
                }
            }

            CreateTextBlock();
            AddKeyValuePair(kv);
        }

        private void AddKeyValuePair(KeyValuePair<int, Rect> kv)
        {
            Current?.Add(kv);
            xCoordinate = kv.Value.X;
            yCoordinate = kv.Value.Y;
        }

        private void CreateTextBlock()
        {
            Current = new TextBlock();
            TextBlocks.Add(Current);
        }
        /// <summary>
        /// Leaves the TextBlocks list to the callers that still hold it, such as the page.
        /// </summary>
        public void Dispose()
        {
            // A later Add then opens a fresh block in the same TextBlocks list.
            Current = null;
        }
    }
}

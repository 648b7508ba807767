using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Pdf.Model
{

    /// <summary>
    /// Collects text blocks and sorts them into reading order when Analyse is called.
    /// </summary>
    public class TextBlockFlowLocator : IDisposable
    {
        //
        // Summary:
        //        Passed through constructor and indicates the reading direction.
        ReadingDirection readingDirection;

        private bool disposedValue;

        //
        // Summary:
        //    The bounding textBlocks array which is constructed during the character grid
        //        sorting. We need this list to be able to identify text blocks when wishing to
        //        highlight them.
        readonly List<TextBlock> textBlocks = new List<TextBlock>();


        public TextBlockFlowLocator(ReadingDirection readingdirection)
        {
            readingDirection = readingdirection;
            // Replaces the list created by the field initializer, so TextBlocks refers to this
            // list from construction onward.
            textBlocks = new List<TextBlock>();
        }




        //
        // Summary:
        //        Gets the bounding list.
        //
        // Returns:
        //        The bounding list.
        public List<TextBlock> TextBlocks => textBlocks;

        //
        // Summary:
        //        Gets or sets the direction.
        //
        // Value:
        //        The direction.
        public ReadingDirection Direction
        {
            get
            {
                return readingDirection;
            }
            set
            {
                readingDirection = value;
            }
        }


        //
        // Summary:
        //        Adds a given textblock to the list.
        //
        // Parameters:
        //    textblock:
        //        The textblock.
        public void Add(TextBlock textblock)
        {
            textBlocks.Add(textblock);
        }

        //
        // Summary:
        //        Clears this object to its blank/initial state.
        public void Clear()
        {
            textBlocks.Clear();
        }

        //
        // Summary:
        //        Analyses this object.
        public void Analyse()
        {
            // Only LeftToRight_TopToBottom triggers sorting. For any other direction, blocks stay
            // in the order they were added.
            if (readingDirection == ReadingDirection.LeftToRight_TopToBottom)
            {
                var comparer = new TextBlockLatinBoundingComparer();
                // List.Sort is not stable, so blocks the comparer reports as equal may end up in
                // either order.
                textBlocks.Sort(comparer);
            }
        }
        protected virtual void Dispose(bool disposing)
        {
            // Guards repeated Dispose calls, so the list is cleared only once.
            if (!disposedValue)
            {
                if (disposing)
                {
                    textBlocks.Clear();
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
        }
    }
}

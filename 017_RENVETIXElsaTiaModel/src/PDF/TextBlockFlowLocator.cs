/*
 * Collects TextBlock instances and, for the LATIN reading direction, sorts them into reading order
 * with TextBlockLatinBoundingComparer. Any other direction leaves the insertion order unchanged.
 * Sorting reads each block's Bounding, so CalculateBounding must have run on every block before
 * Analyse.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Model.ContentModel;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.PDF;

public class TextBlockFlowLocator : IDisposable
{
    private ReadingDirection readingDirection;
    private List<TextBlock> textBlocks;

    public TextBlockFlowLocator(ReadingDirection readingdirection)
    {
        readingDirection = readingdirection;
        textBlocks = new List<TextBlock>();
    }

    /// <summary>
    /// Returns the live list, so callers see the sort and any Clear.
    /// </summary>
    public List<TextBlock> TextBlocks
    {
        get
        {
            return textBlocks;
        }
    }

    public ReadingDirection Direction
    {
        get { return readingDirection; }
        set { readingDirection = value; }
    }

    public void Add(TextBlock textblock)
    {
        textBlocks.Add(textblock);
    }

    public void Clear()
    {
        textBlocks.Clear();
    }

    public void Analyse()
    {
        if (readingDirection == ReadingDirection.LATIN)
        {
            TextBlockLatinBoundingComparer comparer = new TextBlockLatinBoundingComparer();
            textBlocks.Sort(comparer);
        }
    }

    /// <summary>
    /// Makes repeated Dispose calls do nothing.
    /// </summary>
    private bool disposedValue = false;
	protected virtual void Dispose(bool disposing)
	{
		if (!disposedValue)
		{
			if (disposing)
			{
				// Hier die aufzuräumenden Objekte freigeben (z.B. Container leeren)
				textBlocks.Clear();
			}
			
			disposedValue = true;
		}
	}
	
	#region IDisposable Support
	
	/// <summary>
	/// Clearing also empties any list reference a caller obtained from TextBlocks.
	/// </summary>
	public void Dispose()
	{
		// Ändern Sie diesen Code nicht. Fügen Sie Bereinigungscode in Dispose(bool disposing) oben ein.
		Dispose(true);
	}
	#endregion
}

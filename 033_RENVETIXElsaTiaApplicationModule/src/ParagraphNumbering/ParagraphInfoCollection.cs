/*
 * Holds per-paragraph layout entries in an ObservableCollection and lets the spatial base class
 * ask which of them are visible. The extent is the document viewer host's scroll extent, anchored
 * at the origin. A query returns the indices of entries whose vertical span overlaps the query
 * rectangle. It scans every entry in turn and ignores horizontal position.
 */
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.ParagraphNumbering;

internal class ParagraphInfoCollection : SpatialCollection<ParagraphInfo>
{
	private readonly TextDocumentViewer3 DocumentViewer;

	public ParagraphInfoCollection(TextDocumentViewer3 documentViewer) : this(documentViewer, new ObservableCollection<ParagraphInfo>())
	{
	}

	public ParagraphInfoCollection(TextDocumentViewer3 documentViewer, IEnumerable<ParagraphInfo> items) : this(documentViewer, new ObservableCollection<ParagraphInfo>(items))
	{
	}

	/// <summary>
	/// The same ObservableCollection is handed to the base as list, read-only list and both
	/// change-notification sources, so edits to it reach the base class.
	/// </summary>
	public ParagraphInfoCollection(TextDocumentViewer3 documentViewer, ObservableCollection<ParagraphInfo> collection) : base((System.Collections.IList)collection, (IReadOnlyList<ParagraphInfo>)collection, (INotifyCollectionChanged)collection, (INotifyPropertyChanged)collection)
	{
		DocumentViewer = documentViewer;
	}

	protected override Rect GetExtent()
	{
		// A missing viewer, a missing host or a null extent all give Rect.Empty.
		Size? scrollExtent = DocumentViewer?.DocumentViewerHost?.ScrollExtent;
		if (!scrollExtent.HasValue)
		{
			return Rect.Empty;
		}
		return new Rect(scrollExtent.Value);
	}

	protected override IEnumerable<int> Query(Rect rectangle)
	{
		double top = rectangle.Top;
		double bottom = rectangle.Bottom;
		// Count is read when Query is called, but Where is deferred, so the entries themselves are
		// read only when the result is enumerated.
		return MathExtensions.To(0, base.Count).Where((int idx) => IsItemVisible(idx, top, bottom));
	}

	private bool IsItemVisible(int index, double top, double bottom)
	{
		ParagraphInfo paragraphInfo = base[index];
		// Overlap test on Top and Bottom: an edge of the entry lies in the range, or an edge of
		// the range lies in the entry. For an entry spanning 100–200 and a range of 150–170,
		// neither entry edge is in the range, but 150 lies inside the entry, so the entry is
		// visible.
		if (!MathExtensions.IsBetween(paragraphInfo.Top, top, bottom) && !MathExtensions.IsBetween(paragraphInfo.Bottom, top, bottom) && !MathExtensions.IsBetween(top, paragraphInfo.Top, paragraphInfo.Bottom))
		{
			return MathExtensions.IsBetween(bottom, paragraphInfo.Top, paragraphInfo.Bottom);
		}
		return true;
	}
}

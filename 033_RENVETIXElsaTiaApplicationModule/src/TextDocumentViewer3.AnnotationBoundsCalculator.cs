/*
 * Computes display bounds for annotation locations in the text viewer. Each location is mapped to
 * a document position range, and the range's start and end are resolved to page-relative points
 * through a layout cache. The page's vertical offset is then added to each point, and the result
 * is unscaled by the zoom factor. The static entry points build a calculator over a set of
 * locations and run it under a time budget. They then read per-index bit arrays that record which
 * locations were calculated, not rendered or collapsed. A null result from the cache means the
 * layout has not reached that point yet, which callers treat differently from
 * AnnotationBounds.Invalid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using static RENVETIX.ElsaTia.Common.Contract;
using GDC = DevExpress.XtraRichEdit.API.Layout;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;

partial class TextDocumentViewer3
{
    private partial class AnnotationBoundsCalculator
    {
        /// <summary>
        /// Captured once in the constructor, so every location in one run is measured at the same
        /// zoom.
        /// </summary>
        private readonly double ZoomFactor;
        private readonly bool ReturnOnlyVerticalCoordinates;
        private readonly TextDocumentViewer3 DocumentViewer;
        private readonly AnnotationBounds[] _Bounds;
        private readonly AnnotationBoundsCalculatorDiagnostics Diagnostics;

        /// <summary>
        /// Runs one calculation with a 60 ms budget and copies bounds and collapsed flags only into
        /// requests whose index was calculated; other requests keep their previous values. If some
        /// requests were left out, it raises an AnnotationBoundsChanged event naming their groups.
        /// The reason is TimeExceeded when the budget ran out, or NotFullyRendered while formatting
        /// is still running. No event is raised once formatting has completed.
        /// </summary>
        public static void CalculateAnnotationBounds(TextDocumentViewer3 owner, AnnotationBoundsRequest[] annotationRequests, AnnotationRefreshAndLayoutContext context)
        {
            if (owner.DocumentPositionTable == null || owner.DocumentControl.Document == null)
            {
                return;
            }

            // False only when the layout reason is DocumentLayoutInvalidated; the value is passed
            // on as the calculator's third constructor argument.
            var useCache =
                context.LayoutReason != AnnotationRefreshAndLayoutReason.DocumentLayoutInvalidated;
            var calculator = new AnnotationBoundsCalculator(
                owner,
                annotationRequests.Select(
                    ar => (ar.AnnotationGroup as LocationBasedAnnotationGroup)?.Location).ToArray(),
                useCache);
            calculator.TreatCollapsedRangesAsInvalid = true;
            calculator.CalculateBounds(60d);
            for (var i = 0; i < annotationRequests.Length; ++i)
            {
                if (calculator.CalculatedLocations[i])
                {
                    annotationRequests[i].Bounds = calculator.Bounds[i];
                    annotationRequests[i].IsCollapsed = calculator.CollapsedLocations[i];
                }
            }
            if (calculator.CalculatedCount != calculator.Locations.Count)
            {
                // Sized to the number of locations not calculated. For example, with 10 locations
                // and 7 calculated, j fills 3 slots in request order.
                var notCalculated = new AnnotationGroup[calculator.Locations.Count - calculator.CalculatedCount];
                var reason = TextAnnotationBoundsChangedEventArgs.ReasonEnum.BoundsCalculationNotFullyRendered;
                for (int i = 0, j = 0; i < calculator.Locations.Count; ++i)
                {
                    if (!calculator.CalculatedLocations[i])
                    {
                        notCalculated[j++] = annotationRequests[i].AnnotationGroup;
                    }
                }
                if (calculator.TimedoutExceeded)
                {
                    reason = TextAnnotationBoundsChangedEventArgs.ReasonEnum.BoundsCalculationTimeExceeded;
                }
                else if (!calculator.IsDocumentFormattingCompleted)
                {
                    reason = TextAnnotationBoundsChangedEventArgs.ReasonEnum.BoundsCalculationNotFullyRendered;
                }
                else
                {
                    return;
                }
                owner.OnAnnotationBoundsChanged(reason, notCalculated);
            }
        }


        public static Action<AnnotationRefreshAndLayoutContext,AnnotationBoundsRequest[], double> GetAsyncAnnotationBoundsCalculator(TextDocumentViewer3 owner)
        {
            return null;
        }

        /// <summary>
        /// Measures one location with full coordinates and no time limit. If its point is not yet
        /// rendered, Bounds[0] keeps its initial AnnotationBounds.Invalid.
        /// </summary>
        public static AnnotationBounds CalculateAnnotationBounds(
            TextDocumentViewer3 owner,
            ILocation location,
            bool treatCollapsedRangesAsInvalid = false,
            AnnotationRefreshAndLayoutContext context = null,
            AnnotationBoundsCalculatorDiagnostics diagnostics = null)
        {
            if (owner.DocumentPositionTable == null || owner.DocumentControl.Document == null)
            {
                return AnnotationBounds.Invalid;
            }

            var calculator = new AnnotationBoundsCalculator(owner, new[] { location }, false, diagnostics) { TreatCollapsedRangesAsInvalid = treatCollapsedRangesAsInvalid };
            // Calls the tick overload directly, so the limit is never multiplied from
            // milliseconds.
            calculator.CalculateBounds(long.MaxValue);
            return calculator.Bounds[0];
        }

        /// <summary>
        /// Skips the calculator and its per-location bookkeeping and queries the cache with a range
        /// directly, always with full coordinates; a not-rendered null is reported as Invalid.
        /// </summary>
        public static AnnotationBounds CalculateAnnotationBounds(TextDocumentViewer3 owner, DocumentPositionRange documentRange, bool treatCollapsedRangesAsInvalid = false, AnnotationBoundsCalculatorDiagnostics diagnostics = null)
        {
            if (owner.DocumentPositionTable == null || owner.DocumentControl.Document == null)
            {
                return AnnotationBounds.Invalid;
            }

	        var bounds = owner.LayoutCache.GetAnnotationBounds(documentRange, owner.DocumentViewerHost.ZoomFactor, treatCollapsedRangesAsInvalid, false, diagnostics);
	        diagnostics?.GotAnnotationBounds(bounds);
	        return bounds ?? AnnotationBounds.Invalid;
        }

        /// <summary>
        /// Computes vertical-only bounds in repeated dispatcher passes at Background priority, each
        /// with a 30 ms budget over the locations still pending. An empty list completes at once
        /// without touching the dispatcher.
        /// </summary>
        public static Task<IReadOnlyList<AnnotationBounds>> CalculateAnnotationBoundsAsync(TextDocumentViewer3 owner, IReadOnlyList<ITextLocation> locations, bool treatCollapsedRangesAsInvalid = false)
        {
            RequiresNotNull(locations);
            CollectionMayNotContainNulls(locations);
            if (locations.Count == 0)
            {
                return Task.FromResult((IReadOnlyList<AnnotationBounds>)Array.Empty<AnnotationBounds>());
            }
            var tcs = new TaskCompletionSource<IReadOnlyList<AnnotationBounds>>();
            var result = new AnnotationBounds[locations.Count];
            // Pairs each location with its position in the input so results land in the right slot
            // after map shrinks between passes.
            var map = locations.Select((l, i) => new { Index = i, Location = l }).ToList();
            // Declared before assignment so the lambda can queue itself again.
            Action action = null;
            const DispatcherPriority priority = DispatcherPriority.Background;
            action = () =>
            {
                // Built from map in its current order, so calculator index i corresponds to map[i]
                // in the loop below.
                var calculator = new AnnotationBoundsCalculator(owner, map.Select(e => e.Location).ToArray(), true);
                calculator.TreatCollapsedRangesAsInvalid = treatCollapsedRangesAsInvalid;
                calculator.CalculateBounds(30d);
                // Walks backwards because RemoveAt shifts later items. With map holding original
                // indices 0, 2 and 5, removing position 2 first leaves positions 0 and 1 unchanged
                // for the rest of the loop.
                for (var i = map.Count-1; i >=0 ; --i)
                {
                    if (calculator.CalculatedLocations[i])
                    {
                        result[map[i].Index] = calculator.Bounds[i];
                        map.RemoveAt(i);
                    }
                }

                if (map.Count == 0)
                {
                    tcs.SetResult(result);
                }
                else if (calculator.TimedoutExceeded || !calculator.IsDocumentFormattingCompleted)
                {
                    owner.Dispatcher.InvokeAsync(action, priority);
                }
                else
                {
                    // Formatting finished but some points stayed unresolved; those slots keep the
                    // array's default value.
                    tcs.SetResult(result);
                }
            };
            owner.Dispatcher.InvokeAsync(action, priority);
            return tcs.Task;
        }

        public IReadOnlyList<ILocation> Locations { get; }
        public bool TreatCollapsedRangesAsInvalid { get; set; }
        public IReadOnlyList<AnnotationBounds> Bounds { get; }
        public int CalculatedCount { get; private set; }
        public int NotRenderedCount { get; private set; }
        public bool TimedoutExceeded { get; private set; }
        public bool IsDocumentFormattingCompleted { get; private set; }
        public BitArray CalculatedLocations { get; }
        public BitArray NotRenderedLocations { get; }
        public BitArray CollapsedLocations { get; }

        /// <summary>
        /// When no diagnostics object is passed, one is built from the tracker's current calculator
        /// diagnostics builder. The bit arrays are sized to the location count and start all false.
        /// </summary>
        private AnnotationBoundsCalculator(TextDocumentViewer3 documentViewer, IReadOnlyList<ILocation> locations, bool returnOnlyVerticalCoordinates, AnnotationBoundsCalculatorDiagnostics diagnostics = null)
        {
            var effectiveDiagnostics = diagnostics;
            if (diagnostics == null)
            {
                effectiveDiagnostics = AnnotationBoundsCalculatorDiagnostics.FromStringBuilder(documentViewer?.Tracker?.CurrentCalculatorDiagnostics);
            }

            Diagnostics = effectiveDiagnostics;
            DocumentViewer = documentViewer;
            Locations = locations;
            ZoomFactor = documentViewer.DocumentViewerHost.ZoomFactor;
            ReturnOnlyVerticalCoordinates = returnOnlyVerticalCoordinates;
            // Each slot starts as AnnotationBounds.Invalid, so a location that is never reached
            // reads as invalid.
            _Bounds = 0.To(locations.Count).Select(_ => AnnotationBounds.Invalid).ToArray();
            Bounds = _Bounds;
            CalculatedLocations = new BitArray(locations.Count);
            NotRenderedLocations = new BitArray(locations.Count);
            CollapsedLocations = new BitArray(locations.Count);
        }

        private void CalculateBounds(double timeoutMilliseconds)
        {
            // Converts milliseconds to TimeSpan ticks; 60 ms becomes 60 × 10,000 = 600,000.
            CalculateBounds((long)(timeoutMilliseconds * TimeSpan.TicksPerMillisecond));
        }

        /// <summary>
        /// Visits locations in index order and records each result. A non-null bound sets
        /// calculated and collapsed; a null one sets not-rendered. The elapsed time is checked only
        /// after a location is finished, so at least one location is processed however small the
        /// budget.
        /// </summary>
        private void CalculateBounds(long timeoutTicks = long.MaxValue)
        {
            var timer = new Stopwatch();
            timer.Start();
            var ir = new int[Locations.Count];
            for (var i = 0; i < ir.Length; ++i)
                ir[i] = i;
            for (var i = 0; i < Locations.Count; ++i)
            {
                var index = ir[i];
                // Anything that is not an ITextLocation becomes null, which the cache answers with
                // AnnotationBounds.Invalid rather than null.
                var ll = Locations[index] as ITextLocation;
                Diagnostics?.CalculatingLocation(ll);
                var bounds = DocumentViewer.LayoutCache.GetAnnotationBounds(
                    DocumentViewer,
                    Diagnostics,
                    ll,
                    ZoomFactor,
                    TreatCollapsedRangesAsInvalid,
                    ReturnOnlyVerticalCoordinates,
                    out var isCollapsed);
                Diagnostics?.CalculatedLocation(ll, bounds, isCollapsed);
                if (bounds != null)
                {
                    _Bounds[index] = bounds.Value;
                    CollapsedLocations[index] = isCollapsed;
                    CalculatedLocations[index] = true;
                    ++CalculatedCount;
                }
                else
                {
                    NotRenderedLocations[index] = true;
                    ++NotRenderedCount;
                }

                if (timer.ElapsedTicks > timeoutTicks)
                {
                    // -> when the last calculation exceeded the timeout we don't need to report it because it finished right
                    // before ending the whole process.
                    TimedoutExceeded = CalculatedCount + NotRenderedCount < Locations.Count;
                    break;
                }
                // The break above skips this refresh, so a timeout on the first location leaves
                // the flag false.
                IsDocumentFormattingCompleted = DocumentViewer.LayoutCache.IsDocumentFormattingCompleted;
            }
            timer.Stop();
        }
        internal partial class LayoutCache : DispatcherObject
        {
            public readonly GDC.DocumentLayout DocumentLayout;
            /// <summary>
            /// Incremented under the ResolvedPages lock whenever Invalidate clears the page list.
            /// </summary>
            private int ResolvedPagesVersion;
            private int PageOffsetCalculatedVersion;
            public bool IsDocumentFormattingCompleted { get; private set; }
            public bool HadPageOffsetEstimations { get; private set; }
            /// <summary>
            /// Resolved points are keyed by document position. Start and end points, and full and
            /// vertical-only points, are kept in four separate maps because each pair is resolved
            /// with different arguments.
            /// </summary>
            private readonly Dictionary<int, PageRelativePoint> ResolvedFullStartPoints = new();
            private readonly Dictionary<int, PageRelativePoint> ResolvedFullEndPoints = new();
            private readonly Dictionary<int, PageRelativePoint> ResolvedVerticalOnlyStartPoints = new();
            private readonly Dictionary<int, PageRelativePoint> ResolvedVerticalOnlyEndPoints = new();
            private readonly List<CachedPage> ResolvedPages = new();
            /// <summary>
            /// Page index to offset in twips, used as an estimate when a page's current offset
            /// cannot be calculated; Invalidate leaves it intact.
            /// </summary>
            private readonly Dictionary<int, int> PreviousLayoutPageOffsets = new();

            public LayoutCache(GDC.DocumentLayout documentLayout)
            {
                DocumentLayout = documentLayout;
            }

            /// <summary>
            /// VerifyAccess throws unless called on the owning dispatcher thread. Clearing resets
            /// formatting and estimation flags, so later lookups recompute every point.
            /// </summary>
            public void Invalidate()
            {
                VerifyAccess();
                ResolvedFullStartPoints.Clear();
                ResolvedFullEndPoints.Clear();
                ResolvedVerticalOnlyStartPoints.Clear();
                ResolvedVerticalOnlyEndPoints.Clear();
                lock (ResolvedPages)
                {
                    ResolvedPages.Clear();
                    ++ResolvedPagesVersion;
                }
                IsDocumentFormattingCompleted = false;
                HadPageOffsetEstimations = false;
            }

            /// <summary>
            /// Returns AnnotationBounds.Invalid, not null, when the viewer has no position table or
            /// document, or when the location is null. A location without saved content gets a null
            /// range and is therefore also invalid.
            /// </summary>
            public AnnotationBounds? GetAnnotationBounds(TextDocumentViewer3 documentViewer, AnnotationBoundsCalculatorDiagnostics diagnostics, ITextLocation textLocation, double zoomFactor, bool treatCollapsedRangesAsInvalid, bool onlyVerticalCoordinates, out bool isCollaped)
            {
                VerifyAccess();
                isCollaped = false;
                if (documentViewer.DocumentPositionTable == null || documentViewer.DocumentControl.Document == null)
                {
                    return AnnotationBounds.Invalid;
                }

                if (textLocation == null)
                {
                    return AnnotationBounds.Invalid;
                }

                DocumentPositionRange documentPositionRange = null;
                var savedContent = documentViewer.DocumentPositionTable?.SavedContent;
                if (savedContent != null)
                {
                    documentPositionRange = savedContent.GetDocumentPositionRange(textLocation);
                }

                // A range of length 0 is reported collapsed. A negative length is also flagged
                // here but is rejected as invalid by the next overload.
                isCollaped = documentPositionRange != null && documentPositionRange.Length <= 0;
                var bounds = GetAnnotationBounds(documentPositionRange, zoomFactor, treatCollapsedRangesAsInvalid, onlyVerticalCoordinates, diagnostics);
                diagnostics?.GotAnnotationBounds(bounds);
                return bounds;
            }

            /// <summary>
            /// Rejects null or negative-length ranges, and zero-length ranges when collapsed ranges
            /// count as invalid. It then resolves the start and end points, each through its cache
            /// map, and combines them.
            /// </summary>
            public AnnotationBounds? GetAnnotationBounds(
                DocumentPositionRange documentPositionRange,
                double zoomFactor,
                bool treatCollapsedRangesAsInvalid,
                bool onlyVerticalCoordinates,
                AnnotationBoundsCalculatorDiagnostics diagnostics)
            {
                diagnostics?.GetAnnotationBounds(documentPositionRange, zoomFactor, treatCollapsedRangesAsInvalid, onlyVerticalCoordinates);
                if (documentPositionRange == null || documentPositionRange.Length < 0)
                {
                    return AnnotationBounds.Invalid;
                }

                if (treatCollapsedRangesAsInvalid && documentPositionRange.Length == 0)
                {
                    return AnnotationBounds.Invalid;
                }

                var startPosition = GetPosition(documentPositionRange.Start, documentPositionRange.Length, documentPositionRange.End, false);
                diagnostics?.CalculatePosition(startPosition);
                var rsp = onlyVerticalCoordinates
                    ? ResolvedVerticalOnlyStartPoints
                    : ResolvedFullStartPoints;
                if (!rsp.TryGetValue(startPosition, out var startPoint))
                {
                    var element = FindElement(diagnostics, startPosition);
                    diagnostics?.FoundElement(startPosition, element);
                    startPoint = GetPageRelativePointForPosition(
                        diagnostics,
                        documentPositionRange.Start,
                        documentPositionRange.Length,
                        false,
                        startPosition,
                        element,
                        documentPositionRange.StartDirection,
                        onlyVerticalCoordinates,
                        out var recalculateHead);
                    diagnostics?.GotPageRelativePointForPosition(startPoint, recalculateHead);
                    // Not-rendered points are returned as null before caching, so a later call
                    // retries them once layout advances.
                    if (startPoint.IsNotRendered)
                    {
                        return null;
                    }

                    // When the element lookup fails and asks for it, a second attempt resolves the
                    // point from the whole range.
                    if (startPoint.IsNotFound && recalculateHead)
                    {
                        startPoint = GetPageRelativePointForPosition(documentPositionRange, false, onlyVerticalCoordinates, diagnostics);
                        if (startPoint.IsNotRendered)
                        {
                            return null;
                        }
                    }
                    // Not-found points are cached too, so they stay not-found until Invalidate
                    // clears the map.
                    rsp[startPosition] = startPoint;
                }

                var endPosition = GetPosition(documentPositionRange.Start, documentPositionRange.Length, documentPositionRange.End, true);
                diagnostics?.CalculatePosition(endPosition);
                var rep = onlyVerticalCoordinates
                    ? ResolvedVerticalOnlyEndPoints
                    : ResolvedFullEndPoints;
                if (!rep.TryGetValue(endPosition, out var endPoint))
                {
                    var element = FindElement(diagnostics, endPosition);
                    diagnostics?.FoundElement(endPosition, element);
                    endPoint = GetPageRelativePointForPosition(
                        diagnostics,
                        documentPositionRange.Start,
                        documentPositionRange.Length,
                        true,
                        endPosition,
                        element,
                        documentPositionRange.EndDirection,
                        onlyVerticalCoordinates,
                        out var recalculateTrail);
                    diagnostics?.GotPageRelativePointForPosition(endPoint, recalculateTrail);
                    if (endPoint.IsNotRendered)
                    {
                        return null;
                    }

                    if (endPoint.IsNotFound && recalculateTrail)
                    {
                        endPoint = GetPageRelativePointForPosition(documentPositionRange, true, onlyVerticalCoordinates, diagnostics);
                        if (endPoint.IsNotRendered)
                        {
                            return null;
                        }
                    }
                    rep[endPosition] = endPoint;
                }

                return GetAnnotationBounds(startPoint, endPoint, zoomFactor, onlyVerticalCoordinates, diagnostics);
            }

            /// <summary>
            /// A null result means not rendered or page offset unknown. Invalid means a point was
            /// not found. Otherwise, each point is shifted down by its own page's offset.
            /// </summary>
            private AnnotationBounds? GetAnnotationBounds(PageRelativePoint startPoint, PageRelativePoint endPoint, double zoomFactor, bool onlyVerticalCoordinates, AnnotationBoundsCalculatorDiagnostics diagnostics)
            {
                diagnostics?.GetAnnotationBounds(startPoint, endPoint, zoomFactor, onlyVerticalCoordinates);
                if (startPoint.IsNotRendered || endPoint.IsNotRendered)
                    return null;
                if (startPoint.IsNotFound || endPoint.IsNotFound)
                    return AnnotationBounds.Invalid;

                var offset = GetPageOffset(startPoint.Page);
                diagnostics?.GotPageOffset(startPoint.Page, offset);
                if (offset == null)
                {
                    return null;
                }
                var start = new Point(startPoint.X, startPoint.Y + offset.Value);
                offset = GetPageOffset(endPoint.Page);
                diagnostics?.GotPageOffset(endPoint.Page, offset);
                if (offset == null)
                {
                    return null;
                }
                var end = new Point(endPoint.X, endPoint.Y + offset.Value);
                var ff = AnnotationBounds.AnnotationBoundsKindFlags.IsTwoPointsPerLocation;
                if (onlyVerticalCoordinates)
                {
                    ff |= AnnotationBounds.AnnotationBoundsKindFlags.AreVerticalCoordinatesOnly;
                }
                // Top and bottom are ordered by value. For example, start Y 100 on a page at
                // offset 0 and end Y 20 on a page at offset 1000 give 100 and 1020.
                var bounds = new AnnotationBounds(
                    ff,
                    start,
                    end,
                    Math.Min(start.Y, end.Y),
                    Math.Max(start.Y, end.Y));
                // Passed through ValidateAndUnscale with the zoom factor captured by the caller.
                bounds.ValidateAndUnscale(zoomFactor);
                return bounds;
            }

            /// <summary>
            /// Prefers the offset from CalculatePageOffsets. Otherwise it falls back to the
            /// previous layout's offset for the same page index, marking HadPageOffsetEstimations.
            /// It returns null when neither exists.
            /// </summary>
            private double? GetPageOffset(CachedPage page)
            {
                if (CalculatePageOffsets(page))
                {
                    return page.PageOffset.TwipsToWpf();
                }

                if (PreviousLayoutPageOffsets.TryGetValue(page.PageIndex, out var offset))
                {
                    HadPageOffsetEstimations = true;
                    return offset.TwipsToWpf();
                }

                return default;
            }
        }
    }
}

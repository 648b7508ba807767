/*
 * Draws and lays out the annotation margin beside a document viewer, and sends mouse, context menu
 * and drag-and-drop input to the host's business logic. A layout pass runs through the nested
 * layouter. It asks the host for the bounds of invalidated annotation groups in one batch, sorts
 * the groups with valid bounds by position, measures heights and sub annotation widths, gives each
 * group a track and subtrack, and then sets every annotation's rectangle category by category. The
 * layouter copies zoom, categories and text properties from the margin when it is built, so with
 * an asynchronous bounds delegate the pass can run as a separate task. When the annotation manager
 * raises Layouted, the margin works out its extent and width and repositions item containers on
 * the UI thread. Most members read the host and its annotation manager, so SetDocumentViewerHost
 * has to be called first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Documents.Margin;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Framework.Internal;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
	internal partial class DocumentMargin : ItemsControl, IDocumentMargin, INotifyPropertyChanged, IPopoverInfo, IDropClient
	{
		/// <summary>
		/// The width of the border of full annotations
		/// </summary>
		public const int AnnotationBorderThickness = 1;

		/// <summary>
		/// The width of the label of full annotations
		/// </summary>
		public const double FullAnnotationLabelWidth = 16.0;
		/// <summary>
		/// Lower limit for a full annotation's label height, applied in MeasureAnnotations so a
		/// range with zero extent still gets an 8 unit label.
		/// </summary>
		public const double FullAnnotationLabelMinimumHeight = 8.0;

		/// <summary>
		/// The height of the sub annotations
		/// </summary>
		/// <remarks>
		/// Not affected by the <see cref="SubAnnotationMargin"/>
		/// </remarks>
		public const double SubAnnotationHeight = FullAnnotationLabelWidth;
		public const double SubAnnotationEntityIconWidth = 10.0;
		public const double SubAnnotationEntityIconHeight = 10.0;
		/// <summary>
		/// Equals the icon width 10 plus left margin 0 plus right margin 3. It is added to a sub
		/// annotation's content width when its category shows entity or user icons.
		/// </summary>
		internal const double SubAnnotationEntityIconTotalWidth = 13.0;
		public const double SubAnnotationEntityIconMarginLeft = 0.0;
		public const double SubAnnotationEntityIconMarginTop = 2.0;
		public const double SubAnnotationEntityIconMarginRight = 3.0;
		public const double SubAnnotationEntityIconMarginBottom = 2.0;

		/// <summary>
		/// Built from the four constants above, so the constants and this Thickness stay in step.
		/// </summary>
		public static readonly Thickness SubAnnotationEntityIconMargin = new Thickness(
			SubAnnotationEntityIconMarginLeft,
			SubAnnotationEntityIconMarginTop,
			SubAnnotationEntityIconMarginRight,
			SubAnnotationEntityIconMarginBottom);
		public const double SubAnnotationMarginLeft = 0.0;
		public const double SubAnnotationMarginTop = 0.0;
		public const double SubAnnotationMarginRight = 1.0;
		/// <summary>
		/// The bottom value is the gap between stacked sub annotations in
		/// MeasureSubAnnotationHeight. Left and right are added around each measured content width.
		/// </summary>
		public const double SubAnnotationMarginBottom = 2.0;

		public static readonly Thickness SubAnnotationMargin = new Thickness(
			SubAnnotationMarginLeft,
			SubAnnotationMarginTop,
			SubAnnotationMarginRight,
			SubAnnotationMarginBottom);

		/// <summary>
		/// Inner horizontal padding of a single-border sub annotation. It is subtracted from the
		/// maximum width before any text is measured.
		/// </summary>
		public const double SubAnnotationPaddingLeft = 4.0;
		public const double SubAnnotationPaddingTop = 0.0;
		public const double SubAnnotationPaddingRight = 4.0;
		public const double SubAnnotationPaddingBottom = 0.0;

		public static readonly Thickness SubAnnotationPadding = new Thickness(
			SubAnnotationPaddingLeft,
			SubAnnotationPaddingTop,
			SubAnnotationPaddingRight,
			SubAnnotationPaddingBottom);

		public const double DoubleBoderSpacing = 4.0;
		/// <summary>
		/// With a double border the horizontal padding is twice the spacing: 8 on each side instead
		/// of 4.
		/// </summary>
		public static readonly Thickness DoubleBorderSubAnnotationPadding = new Thickness(2 * DoubleBoderSpacing, 0, 2 * DoubleBoderSpacing, 0);

		public const double SubAnnotationsMarginLeft = 3.0;
		public const double SubAnnotationsMarginTop = 0.0;
		public const double SubAnnotationsMarginRight = 3.0;
		public const double SubAnnotationsMarginBottom = 0.0;
		/// <summary>
		/// Space on each side of the sub annotation column of a full annotation. Its Left value is
		/// also part of the per-subtrack offset in LayoutFullQuotationAnnotation.
		/// </summary>
		public static readonly Thickness SubAnnotationsMargin = new Thickness(SubAnnotationsMarginLeft, SubAnnotationsMarginTop, SubAnnotationsMarginRight, SubAnnotationsMarginBottom);

		/// <summary>
		/// Cap on a sub annotation's width. Measured widths are clipped to it, and measuring stops
		/// once a width reaches it.
		/// </summary>
		public const double SubAnnotationMaximumWidth = 280.0;

		/// <summary>
		/// Lower bound on the sub annotation column once any full annotation has a non-zero sub
		/// annotation width.
		/// </summary>
		public const double SubAnnotationMinimumWidth = 180.0;
		/// <summary>
		/// Share of the text width allowed to the prefix, and then to the postfix. For example, 280
		/// minus padding 4 and 4 leaves 272, so the prefix may take up to 190.4.
		/// </summary>
		public const double SubAnnotationPrePostTextMaximumWidthFactor = 0.7;

		/// <summary>
		/// The width of overview annotations
		/// </summary>
		public const int OverviewAnnotationWidth = 5;

		/// <summary>
		/// Runs a single layout pass. Each call to the static Layout creates a new instance, which
		/// holds the snapshot and the timing fields for that pass only.
		/// </summary>
		internal class AnnotationLayouter
		{
			/// <summary>
			/// Returns false without layout when there is no host or the host cannot perform
			/// annotation services. With no asynchronous bounds delegate, it wraps the host's
			/// synchronous GetAnnotationBounds, which ignores the zoom argument, and runs the pass
			/// on the calling thread inside an already completed task. Otherwise the pass is
			/// started through Task.Factory.StartNew. The constructor always runs here on the
			/// caller's thread, before any task starts.
			/// </summary>
			public static Task<bool> Layout(DocumentMargin documentMargin, IEnumerable<AnnotationGroup> invalidatedAnnotationGroups, AnnotationRefreshAndLayoutContext context, bool zoomFactorChanged, string documentType)
			{
				Contract.RequiresNotNull(documentMargin, "documentMargin");
				Contract.RequiresNotNull(context, "context");

				// The startup timer entry is recorded before the early returns, so it appears even
				// when no layout runs.
				context.StartupTimer.Enter(nameof(AnnotationLayouter), nameof(Layout));

				if ( documentMargin.AnnotationManager?.AnnotationManagerHost == null )
					return Task.FromResult(false);

				if ( !documentMargin.AnnotationManager.AnnotationManagerHost.CanPerformAnnotationServices )
					return Task.FromResult(false);

				Action<AnnotationRefreshAndLayoutContext, AnnotationBoundsRequest[], double> getAnnotationBoundsDelegate = documentMargin.AnnotationManager.AnnotationManagerHost.GetAsyncAnnotationBoundsDelegate();
				if ( getAnnotationBoundsDelegate == null )
				{
					getAnnotationBoundsDelegate = (ctx, annotationRequests, _) => documentMargin.AnnotationManager.AnnotationManagerHost.GetAnnotationBounds(annotationRequests, ctx);
					AnnotationLayouter _layouter = new AnnotationLayouter(documentMargin, getAnnotationBoundsDelegate, documentType);
					return Task.FromResult(_layouter.Layout(invalidatedAnnotationGroups, zoomFactorChanged, context));
				}

				AnnotationLayouter layouter = new AnnotationLayouter(documentMargin, getAnnotationBoundsDelegate, documentType);
				return Task.Factory.StartNew(() => layouter.Layout(invalidatedAnnotationGroups, zoomFactorChanged, context));
			}

			/// <summary>
			/// Zoom, monitor, categories and text properties are read once in the constructor.
			/// Categories are copied into an array, while AnnotationGroups keeps the set as the
			/// manager returns it.
			/// </summary>
			private readonly Action<AnnotationRefreshAndLayoutContext, AnnotationBoundsRequest[], double> GetAnnotationBoundsDelegate;
			private readonly double ZoomFactor;
			private readonly PerformanceMonitor PerformanceMonitor;
			private readonly AnnotationCategory[] Categories;
			private readonly ISet<AnnotationGroup> AnnotationGroups;
			private readonly string DocumentType;

			/// <summary>
			/// Set by MeasureAnnotations; every full quotation rectangle uses it as its width.
			/// </summary>
			private double FullAnnotationWidth;		// Used for CacheKey calculation of (nested) FullAnnotationsVisual
			/// <summary>
			/// True when at least one visible full annotation has one or more sub annotations. It
			/// changes how GetAnnotationGroupLayoutBoundaries computes a group's full end.
			/// </summary>
			private bool FullAnnotationsHaveSubAnnotations;

			/// <summary>
			/// Stays 1 unless CacheTextProperties finds a font family and reads the margin's DPI.
			/// RoundLayoutValue uses it to align values to device pixels.
			/// </summary>
			private double PixelsPerDip = 1.0;
			private CultureInfo Culture;
			private Typeface Typeface;
			private double FontSize;
			private Brush TextBrush;

			/// <summary>
			/// These timings are written only by the emit actions of the private performance
			/// parameters, that is, only when the host's monitor is not tracing.
			/// </summary>
			private long EllapsedMillisecondsTotal;

			private long EllapsedMillisecondsCalculateBounds;
			private int CalculateBoundsCount, CalculateBoundsInvalid;

			private long EllapsedMillisecondsMeasure;

			private long EllapsedMillisecondsCalculateTracks;

			private long EllapsedMillisecondsFinalizeLayout;

			/// <summary>
			/// Reads dependency properties of the margin through CacheTextProperties, so it must
			/// run on the margin's dispatcher thread. That is why the static Layout builds the
			/// instance before it starts a task.
			/// </summary>
			private AnnotationLayouter(DocumentMargin documentMargin, Action<AnnotationRefreshAndLayoutContext, AnnotationBoundsRequest[], double> getAnnotationBoundsDelegate, string documentType)
			{
				Contract.RequiresNotNull(documentMargin, "documentMargin");
				GetAnnotationBoundsDelegate = getAnnotationBoundsDelegate;
				DocumentType = documentType;
				ZoomFactor = documentMargin.AnnotationManager.AnnotationManagerHost.ZoomFactor;
				PerformanceMonitor = documentMargin.AnnotationManager.AnnotationManagerHost.PerformanceMonitor;
				Categories = documentMargin.AnnotationManager.Categories.ToArray();
				AnnotationGroups = documentMargin.AnnotationManager.AnnotationGroups;
				CacheTextProperties(documentMargin);
			}

			private bool Layout(IEnumerable<AnnotationGroup> invalidatedAnnotationGroups, bool zoomFactorChanged, AnnotationRefreshAndLayoutContext context)
			{
				return LayoutWorker(invalidatedAnnotationGroups, zoomFactorChanged, context);
			}
			/// <summary>
			/// Runs four timed phases: bounds, measure, tracks and final rectangles. It returns
			/// true after a full layout or when there are no groups. On an early exit it returns
			/// whether a collapsed group was invalidated.
			/// </summary>
			private bool LayoutWorker(IEnumerable<AnnotationGroup> invalidatedAnnotationGroups, bool zoomFactorChanged, AnnotationRefreshAndLayoutContext context)
			{
				using ( CreatePerformanceCounter(context, "Layouter.Layout", (val) => this.EllapsedMillisecondsTotal = val) )
				{
					AnnotationGroup[] annotationGroups;
					using ( ICalculateBoundsPerformanceParameter calcBoundsPerf = CreateCalculateBoundsPerformanceCounter(context, "Layouter.Layout 1. Calc.Bounds", (val, inval, cnt) => { this.EllapsedMillisecondsCalculateBounds = val; this.CalculateBoundsInvalid = inval; this.CalculateBoundsCount = cnt; }) )
					{
						if ( AnnotationGroups.Count == 0 )
							return true;

						bool hasInvalidatedGroups = false;
						// When no group's bounds changed and the zoom is the same, the previous
						// rectangles are kept and the pass ends here.
						if ( !CalculateAnnotationGroupBounds(AnnotationGroups, invalidatedAnnotationGroups, calcBoundsPerf, context, ref hasInvalidatedGroups) && !zoomFactorChanged )
							return hasInvalidatedGroups;

						// Groups without valid partial bounds are left out and keep whatever
						// rectangles they already had.
						annotationGroups = AnnotationGroups.Where(ag => ag.PartialBounds.IsValid()).ToArray();
						if ( annotationGroups.Length == 0 )
							return hasInvalidatedGroups;

						// Track assignment below is first-fit and depends on this top-to-bottom
						// order.
						Array.Sort(annotationGroups, CompareAnnotationGroupBounds);
					}

					using ( CreatePerformanceCounter(context, "Layouter.Layout 2. Measure", (val) => this.EllapsedMillisecondsMeasure = val) )
						MeasureAnnotations(annotationGroups, ZoomFactor);

					int maxTracks = 0;
					using ( CreatePerformanceCounter(context, "Layouter.Layout 3. Calc.Tracks", (val) => this.EllapsedMillisecondsCalculateTracks = val) )
					{
						AnnotationGroupTrackLayoutContext layout = new AnnotationGroupTrackLayoutContext(this);
						// Each group's ZIndex takes its sorted position, and groups enter
						// AssignTrack in that order.
						for ( int i = 0; i < annotationGroups.Length; i++ )
						{
							AnnotationGroup annotationGroup = annotationGroups[i];
							annotationGroup.ZIndex = i;
							layout.AssignTrack(annotationGroup);
						}
						maxTracks = layout.MaxTracks;
					}

					using ( CreatePerformanceCounter(context, "Layouter.Layout 4. Set Layout", (val) => this.EllapsedMillisecondsFinalizeLayout = val) )
					{
						// The x position accumulates over categories in ascending Order, so each
						// category's column starts where the previous one's widest annotation
						// ended. Within a track category, each track likewise starts at the right
						// edge of the widest annotation of the track before: if track 0 ends at
						// 22, track 1 starts at 22.
						double start = 0;
						double zoomFactor = ZoomFactor;
						foreach ( AnnotationCategory category in Categories.OrderBy(cat => cat.Order) )
						{
							if ( category.LayoutInTracks )
							{
								// The loop runs up to MaxTracks inclusive. The last pass, with
								// track equal to MaxTracks, matches no group and leaves start
								// unchanged.
								for ( int track = 0; track <= maxTracks; track++ )
								{
									double trackStart = start;
									for ( int i = 0; i < annotationGroups.Length; i++ )
									{
										AnnotationGroup annotationGroup = annotationGroups[i];
										if ( annotationGroup.Track == track )
											trackStart = Math.Max(trackStart, LayoutAnnotationGroup(annotationGroup, category, start, zoomFactor));
									}
									start = trackStart;
								}
							}
							else
							{
								// Categories not laid out in tracks put every group into one
								// column at the same start; the column's width is set by the
								// widest annotation.
								double groupsStart = start;
								for ( int i = 0; i < annotationGroups.Length; i++ )
								{
									AnnotationGroup annotationGroup = annotationGroups[i];
									groupsStart = Math.Max(groupsStart, LayoutAnnotationGroup(annotationGroup, category, start, zoomFactor));
								}
								start = groupsStart;
							}
						}
					}
				}
				return true;
			}

			/// <summary>
			/// Picks the groups to request bounds for. A null invalidated list means every group,
			/// an empty list means none, and otherwise group membership decides. The context can
			/// force any group in addition. All requests go to the bounds delegate in one call.
			/// Returns true when a non-selection group's bounds changed, and sets
			/// hasInvalidatedGroups when a collapsed request with invalid bounds made its group
			/// invalidate.
			/// </summary>
			private bool CalculateAnnotationGroupBounds(IEnumerable<AnnotationGroup> annotationGroups, IEnumerable<AnnotationGroup> invalidatedAnnotationGroups, ICalculateBoundsPerformanceParameter perfParameter, AnnotationRefreshAndLayoutContext context, ref bool hasInvalidatedGroups)
			{
				Predicate<AnnotationGroup> invalidateTest;
				if ( invalidatedAnnotationGroups == null )
					invalidateTest = ag => true;
				else
				{
					if ( !invalidatedAnnotationGroups.Any() )
						invalidateTest = ag => false;
					else
					{
						ISet<AnnotationGroup> invalidatedSet = invalidatedAnnotationGroups as ISet<AnnotationGroup>;
						if ( invalidatedSet == null )
						{
							// Count() enumerates the sequence. Lists of more than ten groups are
							// copied into a HashSet; shorter ones use a linear Contains.
							int invalidatedCount = invalidatedAnnotationGroups.Count();
							if ( invalidatedCount > 10 )
								invalidatedSet = new HashSet<AnnotationGroup>(invalidatedAnnotationGroups);
						}

						if ( invalidatedSet != null )
							invalidateTest = ag => invalidatedSet.Contains(ag);
						else
						{
							invalidateTest = ag => invalidatedAnnotationGroups.Contains(ag);
						}
					}
				}

				AnnotationBoundsRequest[] annotationRequests = annotationGroups
					.Where(annotationGroup =>
					{
						// Both counters are updated inside Where, so they count groups as ToArray
						// enumerates them, once per group.
						perfParameter.Count++;
						bool invalid = context.ShouldCalculateAnnotationGroupBounds(annotationGroup) || invalidateTest(annotationGroup);
						if ( invalid )
							perfParameter.Invalid++;
						return invalid;
					})
					.Select(annotationGroup => new AnnotationBoundsRequest(annotationGroup))
					.ToArray();
				bool change = false;

				// Passing null means no timing is stored for this inner counter.
				using ( CreatePerformanceCounter(context, "GetAnnotationBounds", null) )
					GetAnnotationBoundsDelegate(context, annotationRequests, ZoomFactor);

				foreach ( AnnotationBoundsRequest annotationRequest in annotationRequests )
				{
					// New bounds are stored only when they differ. A selection group's change does
					// not count as a change, so moving only the selection does not force phases 2
					// to 4 unless the zoom changed. A request with invalid bounds that reports
					// itself collapsed invalidates its group instead.
					if ( annotationRequest.Bounds.Kind != AnnotationBounds.AnnotationBoundsKind.Invalid )
					{
						if ( annotationRequest.AnnotationGroup.PartialBounds != annotationRequest.Bounds )
						{
							annotationRequest.AnnotationGroup.SetBounds(annotationRequest.Bounds, true, context);
							if ( !( annotationRequest.AnnotationGroup is SelectionAnnotationGroup ) )
								change = true;
						}
					}
					else if ( annotationRequest.IsCollapsed )
						hasInvalidatedGroups |= annotationRequest.AnnotationGroup.Invalidate(true, context);
				}
				return change;
			}

			/// <summary>
			/// Orders groups by Top ascending, then Left ascending, then Height and Width
			/// descending, so at the same top-left corner the larger group comes first.
			/// </summary>
			private static int CompareAnnotationGroupBounds(AnnotationGroup a, AnnotationGroup b)
			{
				AnnotationBounds aBounds = a.PartialBounds;
				AnnotationBounds bBounds = b.PartialBounds;

				if ( aBounds.Top.IsLowerThan(bBounds.Top) )
					return -1;
				if ( aBounds.Top.IsGreaterThan(bBounds.Top) )
					return +1;

				if ( aBounds.Left.IsLowerThan(bBounds.Left) )
					return -1;
				if ( aBounds.Left.IsGreaterThan(bBounds.Left) )
					return +1;

				if ( aBounds.Height.IsGreaterThan(bBounds.Height) )
					return -1;
				if ( aBounds.Height.IsLowerThan(bBounds.Height) )
					return +1;
				if ( aBounds.Width.IsGreaterThan(bBounds.Width) )
					return -1;
				if ( aBounds.Width.IsLowerThan(bBounds.Width) )
					return +1;

				return 0;
			}

			/// <summary>
			/// Converts each group's margin range from document units to margin pixels by
			/// multiplying by the zoom. Annotations in hidden categories get an invalid range. For
			/// a full annotation the range grows to the larger of its label height and its sub
			/// annotation stack. For example, extent 5 with three sub annotations gives a label of
			/// 8 and a stack of 53, so the range becomes start to start+53. It also sets the shared
			/// full annotation width.
			/// </summary>
			private void MeasureAnnotations(AnnotationGroup[] annotationGroups, double zoomFactor)
			{
				double maximumSubAnnotationsWidth = 0;

				for ( int i = 0; i < annotationGroups.Length; i++ )
				{
					AnnotationGroup annotationGroup = annotationGroups[i];
					DoubleRange verticalRange = new DoubleRange(annotationGroup.PartialBounds.MarginStart * zoomFactor, annotationGroup.PartialBounds.MarginEnd * zoomFactor);
					foreach ( Annotation annotation in annotationGroup.Annotations )
					{
						if ( !annotation.Category.IsVisible )
						{
							annotation.VerticalRange = DoubleRange.Invalid;
							continue;
						}

						annotation.VerticalRange = verticalRange;
						FullQuotationAnnotation fullQuotationAnnotation = annotation as FullQuotationAnnotation;
						if ( fullQuotationAnnotation == null )
							continue;

						fullQuotationAnnotation.LabelHeight = Math.Max(verticalRange.Extent, FullAnnotationLabelMinimumHeight);
						double annotationHeight = MeasureSubAnnotationHeight(fullQuotationAnnotation);
						annotation.VerticalRange = new DoubleRange(verticalRange.Start, verticalRange.Start + Math.Max(annotationHeight, fullQuotationAnnotation.LabelHeight));
						// Once the widest width has reached the cap, the remaining annotations
						// skip text measurement.
						if ( maximumSubAnnotationsWidth < SubAnnotationMaximumWidth )
							maximumSubAnnotationsWidth = Math.Max(MeasureSubAnnotationsWidth(fullQuotationAnnotation), maximumSubAnnotationsWidth);
					}
				}
				// Zero only when no visible full annotation has any sub annotation. Then the width
				// is border 1 plus label 16 plus border 1, which is 18.
				if ( maximumSubAnnotationsWidth == 0 )
				{
					this.FullAnnotationsHaveSubAnnotations = false;
					this.FullAnnotationWidth = Sum(AnnotationBorderThickness, FullAnnotationLabelWidth, AnnotationBorderThickness);
					return;
				}
				this.FullAnnotationsHaveSubAnnotations = true;
				// Example at PixelsPerDip 1: a widest sub annotation of 150 is raised to 180, plus
				// 3 and 3 gives 186, plus the label 16 gives 202, and adding both borders gives
				// 204.
				this.FullAnnotationWidth = Sum(AnnotationBorderThickness, Sum(FullAnnotationLabelWidth, Sum(SubAnnotationsMargin.Left, Math.Max(SubAnnotationMinimumWidth, maximumSubAnnotationsWidth), SubAnnotationsMargin.Right)), AnnotationBorderThickness);
			}

			/// <summary>
			/// Stack height: count times (16+2), minus the trailing gap of 2, plus one border.
			/// Three sub annotations give 54 - 1 = 53. With none, the sum is -1 and is clamped to
			/// 0.
			/// </summary>
			private double MeasureSubAnnotationHeight(FullQuotationAnnotation annotation)
			{
				return Math.Max(Sum(annotation.SubAnnotation.Count * Sum(SubAnnotationHeight, DocumentMargin.SubAnnotationMargin.Bottom), -DocumentMargin.SubAnnotationMargin.Bottom + AnnotationBorderThickness), 0);
			}

			/// <summary>
			/// Returns the widest (left margin + content + right margin) over the sub annotations,
			/// capped at 280. The -1 start value marks an empty list, which returns 0. A sub
			/// annotation without text still counts as 0+0+1 = 1.
			/// </summary>
			private double MeasureSubAnnotationsWidth(FullQuotationAnnotation annotation)
			{
				double maximumRemainingWidth = -1;
				foreach ( SubAnnotation subAnnotation in annotation.SubAnnotation )
				{
					if ( maximumRemainingWidth >= SubAnnotationMaximumWidth )
						break;

					double width = MeasureSubAnnotationContentWidth(subAnnotation);
					maximumRemainingWidth = Math.Max(maximumRemainingWidth, Sum(DocumentMargin.SubAnnotationMargin.Left, width, DocumentMargin.SubAnnotationMargin.Right));
				}

				if ( maximumRemainingWidth == -1 )
					return 0;

				maximumRemainingWidth = Math.Min(maximumRemainingWidth, SubAnnotationMaximumWidth);

				return maximumRemainingWidth;
			}

			/// <summary>
			/// Prefix, postfix and main text share the space left after padding and icon. The
			/// prefix may take 0.7 of that space, the postfix 0.7 of what the prefix leaves, and
			/// the main text the rest. Example with single border and no icon: text space 272; a
			/// prefix of 100 leaves the postfix up to 120.4 and the main text up to 172 minus the
			/// postfix. Returns 0 when all three texts are blank.
			/// </summary>
			private double MeasureSubAnnotationContentWidth(SubAnnotation subAnnotation)
			{
				FullAnnotationCategory category = subAnnotation.ContainerAnnotation?.Category as FullAnnotationCategory;
				double entityIconWidth = ( category?.ShowEntityIcons == true || category?.ShowUserIcons == true ) ? SubAnnotationEntityIconTotalWidth : 0.0;

				string prefixText, mainText, postfixText;
				GetSubAnnotationTexts(subAnnotation, out prefixText, out mainText, out postfixText);
				if ( String.IsNullOrWhiteSpace(mainText) && String.IsNullOrWhiteSpace(prefixText) && String.IsNullOrWhiteSpace(postfixText) )
					return 0;

				Thickness padding = subAnnotation.HasDoubleBorder ? DocumentMargin.DoubleBorderSubAnnotationPadding : DocumentMargin.SubAnnotationPadding;
				double maximumTextWidth = SubAnnotationMaximumWidth - padding.Left - padding.Right - entityIconWidth;
				double prefixWidth = MeasureTextWidth(prefixText, maximumTextWidth * SubAnnotationPrePostTextMaximumWidthFactor);
				double postfixWidth = MeasureTextWidth(postfixText, ( maximumTextWidth - prefixWidth ) * SubAnnotationPrePostTextMaximumWidthFactor);
				double mainWidth = MeasureTextWidth(mainText, maximumTextWidth - prefixWidth - postfixWidth);
				double width = Sum(prefixWidth, mainWidth, postfixWidth) + AnnotationBorderThickness;
				width = Sum(padding.Left, entityIconWidth, width, padding.Right);
				return width;
			}

			/// <summary>
			/// Only hyperlinks carry a prefix or postfix. Tag, memo, entity group and network view
			/// sub annotations show just their name, and any other kind yields three nulls, which
			/// measure as width 0.
			/// </summary>
			private void GetSubAnnotationTexts(SubAnnotation subAnnotation, out string prefixText, out string mainText, out string postfixText)
			{
				if ( subAnnotation is TagSubAnnotation )
				{
					TagSubAnnotation tagSubAnnotation = (TagSubAnnotation)subAnnotation;
					prefixText = null;
					mainText = tagSubAnnotation.Tag.Name;
					postfixText = null;
				}
				else if ( subAnnotation is MemoSubAnnotation )
				{
					MemoSubAnnotation memoSubAnnnotation = (MemoSubAnnotation)subAnnotation;
					prefixText = null;
					mainText = memoSubAnnnotation.Memo.Name;
					postfixText = null;
				}
				else if ( subAnnotation is EntityGroupSubAnnotation )
				{
					EntityGroupSubAnnotation entityGroupSubAnnotation = (EntityGroupSubAnnotation)subAnnotation;
					prefixText = null;
					mainText = entityGroupSubAnnotation.Group.Name;
					postfixText = null;
				}
				else if ( subAnnotation is NetworkViewSubAnnotation )
				{
					NetworkViewSubAnnotation networkViewSubAnnotation = (NetworkViewSubAnnotation)subAnnotation;
					prefixText = null;
					mainText = networkViewSubAnnotation.NetworkView.Name;
					postfixText = null;
				}
				else if ( subAnnotation is HyperlinkSubAnnotation )
				{
					HyperlinkSubAnnotation hyperlinkSubAnnotation = (HyperlinkSubAnnotation)subAnnotation;
					mainText = hyperlinkSubAnnotation.Quotation.FullDisplayName;
					if ( hyperlinkSubAnnotation.Link.RelationType != null )
					{
						// For outgoing or symmetric links the relation name comes before the
						// quotation name; for incoming asymmetric links it follows it. The neutral
						// space separates the two names.
						if ( hyperlinkSubAnnotation.IsOutgoing || hyperlinkSubAnnotation.Link.RelationType.IsSymmetric )
						{
							prefixText = hyperlinkSubAnnotation.Link.RelationType.Name + StringExtensions.NlsNeutral(" ");
							postfixText = null;
						}
						else
						{
							prefixText = null;
							postfixText = StringExtensions.NlsNeutral(" ") + hyperlinkSubAnnotation.Link.RelationType.Name;
						}
					}
					else
					{
						prefixText = null;
						postfixText = null;
					}
				}
				else
				{
					prefixText = null;
					mainText = null;
					postfixText = null;
				}
			}

			/// <summary>
			/// Returns 0 for empty text, or when no typeface was cached because no font family was
			/// found. Text is limited to one line with a character ellipsis at maxWidth, and the
			/// width is rounded up.
			/// </summary>
			private double MeasureTextWidth(string text, double maxWidth)
			{
				if ( String.IsNullOrEmpty(text) )
					return 0;

				if ( this.Typeface == null )
					return 0;

				FormattedText formattedText = new FormattedText(text, this.Culture, FlowDirection.LeftToRight, this.Typeface, this.FontSize, this.TextBrush, this.PixelsPerDip)
				{
					Trimming = TextTrimming.CharacterEllipsis,
					MaxTextWidth = maxWidth,
					MaxLineCount = 1
				};

				return formattedText.WidthIncludingTrailingWhitespace.RoundUp();
			}

			/// <summary>
			/// Takes the culture from the margin's Language tag and falls back to CurrentUICulture
			/// when the tag is unknown. Without a font family it returns early, leaving Typeface
			/// null and PixelsPerDip at 1, so every text then measures as 0.
			/// </summary>
			private void CacheTextProperties(DocumentMargin documentMargin)
			{
				CultureInfo culture;
				try
				{
					culture = CultureInfo.GetCultureInfoByIetfLanguageTag(documentMargin.Language.IetfLanguageTag);
				}
				catch ( CultureNotFoundException )
				{
					culture = null;
				}

				if ( culture == null )
					culture = CultureInfo.CurrentUICulture;
				this.Culture = culture;

				FontFamily fontFamily = (FontFamily)documentMargin.GetValue(TextBlock.FontFamilyProperty);
				if ( fontFamily == null )
					return;

				FontStyle fontStyle = (FontStyle)documentMargin.GetValue(TextBlock.FontStyleProperty);
				FontStretch fontStretch = (FontStretch)documentMargin.GetValue(TextBlock.FontStretchProperty);
				FontWeight fontWeight = (FontWeight)documentMargin.GetValue(TextBlock.FontWeightProperty);
				this.FontSize = (double)documentMargin.GetValue(TextBlock.FontSizeProperty);
				this.Typeface = new Typeface(fontFamily, fontStyle, fontWeight, fontStretch);
				// The brush is Black when the margin has no Foreground.
				this.TextBrush = ( (Control)documentMargin ).Foreground ?? Brushes.Black;
				this.PixelsPerDip = VisualTreeHelper.GetDpi(documentMargin).PixelsPerDip;
			}

			/// <summary>
			/// Over the visible annotations, start is the smallest range start and partialEnd the
			/// largest range end. With sub annotations present, fullEnd is the smallest (start +
			/// stack height) among full annotations; otherwise it equals the range end. AssignTrack
			/// treats up to fullEnd as exclusive and the span from fullEnd to partialEnd as
			/// shareable. All three values are NaN when no annotation is visible.
			/// </summary>
			private void GetAnnotationGroupLayoutBoundaries(AnnotationGroup annotationGroup, out double start, out double fullEnd, out double partialEnd)
			{
				start = Double.NaN;
				double end = Double.NaN;
				double fullAnnotationEnd = Double.NaN;
				foreach ( Annotation annotation in annotationGroup.Annotations )
				{
					if ( annotation.Category.IsVisible )
					{
						// IfNaN seeds the running value with the first range, because Math.Min and
						// Math.Max return NaN when either argument is NaN.
						start = Math.Min(annotation.VerticalRange.Start, start.IfNaN(annotation.VerticalRange.Start));
						end = Math.Max(annotation.VerticalRange.End, end.IfNaN(annotation.VerticalRange.End));
						if ( this.FullAnnotationsHaveSubAnnotations )
						{
							FullQuotationAnnotation fullAnnotation = annotation as FullQuotationAnnotation;
							if ( fullAnnotation != null )
							{
								double labelEnd = MeasureSubAnnotationHeight(fullAnnotation);
								double newFullAnnotationEnd = annotation.VerticalRange.Start + labelEnd;
								fullAnnotationEnd = Math.Min(newFullAnnotationEnd, fullAnnotationEnd.IfNaN(newFullAnnotationEnd));
							}
						}
						else
							fullAnnotationEnd = end;
					}
				}

				fullEnd = fullAnnotationEnd.IfNaN(end);
				partialEnd = end;
			}

			/// <summary>
			/// Lays out only the first annotation of the group in the given category.
			/// </summary>
			private double LayoutAnnotationGroup(AnnotationGroup annotationGroup, AnnotationCategory category, double start, double zoomFactor)
			{
				foreach ( Annotation annotation in annotationGroup.Annotations )
					if ( annotation.Category == category )
						return LayoutAnnotation(annotation, start, zoomFactor);

				return start;
			}
			/// <summary>
			/// Stores a rectangle chosen by annotation type and returns the right edge the next
			/// column must start from, never less than start.
			/// </summary>
			private double LayoutAnnotation(Annotation annotation, double start, double zoomFactor)
			{
				if ( annotation is OverviewAnnotation )
					annotation.Bounds = LayoutOverviewAnnotation((OverviewAnnotation)annotation, start);
				else if ( annotation is FullQuotationAnnotation )
					annotation.Bounds = LayoutFullQuotationAnnotation((FullQuotationAnnotation)annotation, start);
				else if ( annotation is DensityAnnotation )
					annotation.Bounds = LayoutDensityAnnotation((DensityAnnotation)annotation, start);
				else
					annotation.Bounds = LayoutUnknownAnnotation(annotation, start);

				return Math.Max(start, annotation.Bounds.Right);
			}

			private Rect LayoutUnknownAnnotation(Annotation annotation, double start)
			{
				// Unknown kinds are 80 wide and shift 80 per subtrack.
				return new Rect(start + annotation.Group.Subtrack * 80, annotation.VerticalRange.Start, 80.0, annotation.VerticalRange.Extent);
			}

			private Rect LayoutOverviewAnnotation(OverviewAnnotation annotation, double start)
			{
				// Overview annotations are 5 wide; subtrack 2 starts 10 to the right of start.
				return new Rect(start + annotation.Group.Subtrack * OverviewAnnotationWidth, annotation.VerticalRange.Start, OverviewAnnotationWidth, annotation.VerticalRange.Extent);
			}

			private Rect LayoutFullQuotationAnnotation(FullQuotationAnnotation annotation, double start)
			{
				// Each subtrack shifts by label 16 plus margin 3, which is 19. The rectangle
				// extends one border above and below the range. Example: subtrack 1, start 0,
				// range 100 to 153 gives Rect(19, 99, 204, 55).
				return new Rect(start + annotation.Group.Subtrack *(FullAnnotationLabelWidth + SubAnnotationsMargin.Left), annotation.VerticalRange.Start - AnnotationBorderThickness, this.FullAnnotationWidth, annotation.VerticalRange.Extent + 2 * AnnotationBorderThickness);
			}

			private Rect LayoutDensityAnnotation(DensityAnnotation annotation, double start)
			{
				// Density annotations are a fixed 14 wide and ignore the subtrack.
				return new Rect(start, annotation.VerticalRange.Start, 14.0, annotation.VerticalRange.Extent);
			}

			/// <summary>
			/// Each term is rounded before it is added, so totals stay aligned. At PixelsPerDip 1,
			/// Sum(1, 16.4) is 1 + 16 = 17.
			/// </summary>
			private double Sum(params double[] values)
			{
				double result = 0;
				for ( int i = 0; i < values.Length; i++ )
					result += RoundLayoutValue(values[i]);
				return result;
			}

			/// <summary>
			/// At scale 1 this is plain Math.Round, which rounds midpoints to even (2.5 becomes 2).
			/// At other scales the value is rounded to a device pixel, but a positive value is
			/// never made smaller and a negative one never larger. At 1.25, 16.5 becomes 16.8,
			/// while 16.3 would round to 16 and so stays 16.3.
			/// </summary>
			private double RoundLayoutValue(double value)
			{
				double result;
				if ( this.PixelsPerDip != 1.0 )
				{
					result = Math.Round(value * this.PixelsPerDip) / this.PixelsPerDip;
					// A NaN or infinite result falls back to the unrounded value.
					if ( Double.IsNaN(result) || Double.IsPositiveInfinity(result) || Double.IsNegativeInfinity(result) )
						result = value;

					if ( value > 0 )
						result = result.AtLeast(value);
					else if ( value < 0 )
						result = result.AtMost(value);
				}
				else
					result = Math.Round(value);
				return result;
			}

			/// <summary>
			/// Lets the private monitor's LogExit call back into either parameter type without
			/// knowing which one it is.
			/// </summary>
			private interface ILayoutStatisticsPerformanceParameter
			{
				void EmitStatistics();
			}
			/// <summary>
			/// Used when the real monitor is not tracing. It records a startup timer entry when
			/// created, and on exit reports completion and hands the elapsed milliseconds to the
			/// layouter's action.
			/// </summary>
			private class PerformanceParameterImplementation : PerformanceParameter, ILayoutStatisticsPerformanceParameter
			{
				private readonly Action<long> EmitDiagnosticAction;
				private readonly AnnotationRefreshAndLayoutContext Context;

				public PerformanceParameterImplementation(string name, IPerformanceMonitor monitor, AnnotationRefreshAndLayoutContext context, Action<long> emitDiagnosticAction)
					: base(name, monitor)
				{
					this.EmitDiagnosticAction = emitDiagnosticAction;
					this.Context = context;
					this.Context.StartupTimer.Enter(nameof(AnnotationLayouter), this.DiagnosticName);
				}

				public void EmitStatistics()
				{
					this.Context.StartupTimer.Completed(nameof(AnnotationLayouter), this.DiagnosticName, StringExtensions.NlsNeutral("LogExit"));
					this.EmitDiagnosticAction?.Invoke(EllapsedMilliseconds);
				}
			}

			/// <summary>
			/// Same as above, but it also passes the Invalid and Count tallies from the bounds
			/// phase.
			/// </summary>
			private class CalculateBoundsPerformanceParameterImplementation : CalculateBoundsPerformanceParameter, ILayoutStatisticsPerformanceParameter
			{
				private readonly Action<long, int, int> EmitDiagnosticAction;
				private readonly AnnotationRefreshAndLayoutContext Context;

				public CalculateBoundsPerformanceParameterImplementation(string name, IPerformanceMonitor monitor, AnnotationRefreshAndLayoutContext context, Action<long, int, int> emitDiagnosticAction)
					: base(name, monitor)
				{
					this.EmitDiagnosticAction = emitDiagnosticAction;
					this.Context = context;
					this.Context.StartupTimer.Enter(nameof(AnnotationLayouter), this.DiagnosticName);
				}

				public void EmitStatistics()
				{
					this.Context.StartupTimer.Completed(nameof(AnnotationLayouter), this.DiagnosticName, StringExtensions.NlsNeutral("LogExit"));
					this.EmitDiagnosticAction?.Invoke(EllapsedMilliseconds, Invalid, Count);
				}
			}

			/// <summary>
			/// When the host monitor traces, its standard parameter is used and the emit action is
			/// never called, so the timing fields stay 0. Otherwise the private Default monitor is
			/// used, and its LogExit triggers EmitStatistics.
			/// </summary>
			private IDisposable CreatePerformanceCounter(AnnotationRefreshAndLayoutContext context, string name, Action<long> emitDiagnosticAction)
			{
				if ( this.PerformanceMonitor.IsTracingEnabled )
					return PerformanceParameter.Create(name, this.PerformanceMonitor);

				return new PerformanceParameterImplementation(name, PerformanceMonitorImplementation.Default, context, emitDiagnosticAction);
			}

			private ICalculateBoundsPerformanceParameter CreateCalculateBoundsPerformanceCounter(AnnotationRefreshAndLayoutContext context, string name, Action<long, int, int> emitDiagnosticAction)
			{
				if ( this.PerformanceMonitor.IsTracingEnabled )
					return CalculateBoundsPerformanceParameter.Create(name, this.PerformanceMonitor);

				return new CalculateBoundsPerformanceParameterImplementation(name, PerformanceMonitorImplementation.Default, context, emitDiagnosticAction);
			}

			/// <summary>
			/// Assigns tracks first-fit. It keeps per track how far exclusive and shared occupation
			/// reach, and it expects groups in sorted order.
			/// </summary>
			private class AnnotationGroupTrackLayoutContext
			{
				public readonly AnnotationLayouter Layouter;
				/// <summary>
				/// The number of tracks created so far, one more than the highest track index.
				/// </summary>
				public int MaxTracks
				{
					get
					{
						return this.Tracks.Count;
					}
				}

				public AnnotationGroupTrackLayoutContext(AnnotationLayouter layouter)
				{
					this.Layouter = layouter;
				}

				/// <summary>
				/// A group with no visible annotation gets track 0 and subtrack 0 and occupies
				/// nothing. Otherwise the first track whose exclusive end the group's start does
				/// not overlap is chosen. If the start overlaps that track's shared range, the
				/// group gets a subtrack one higher than the highest subtrack still overlapping; if
				/// not, a new shared run begins at subtrack 0.
				/// </summary>
				public void AssignTrack(AnnotationGroup annotationGroup)
				{
					double start, fullEnd, partialEnd;
					this.Layouter.GetAnnotationGroupLayoutBoundaries(annotationGroup, out start, out fullEnd, out partialEnd);

					if ( Double.IsNaN(start) || Double.IsNaN(fullEnd) )
					{
						annotationGroup.Track = 0;
						annotationGroup.Subtrack = 0;
						return;
					}

					int track = 0;
					while ( true )
					{
						// Tracks are created on demand through the factory; a fresh track's ends
						// start at negative infinity.
						TrackInformation trackInformation = Tracks.GetAt(track, _ => new TrackInformation());
						if ( !start.OverlapsNotTooStrict(trackInformation.FullOccupationEnd) )
						{
							int subtrack = 0;
							if ( !Double.IsNaN(partialEnd) )
							{
								if ( start.OverlapsNotTooStrict(trackInformation.PartialOccupationEnd) )
								{
									// The first overlap seeds the list with an entry for the group
									// that set the current shared end, at subtrack 0.
									if ( trackInformation.CurrentPartialGroups.Count == 0 )
										trackInformation.CurrentPartialGroups.Add(new SubtrackInformation(trackInformation.PartialOccupationEnd, 0));

									for ( int i = trackInformation.CurrentPartialGroups.Count - 1; i >= 0; i-- )
									{
										SubtrackInformation subtrackInformation = trackInformation.CurrentPartialGroups[i];
										if ( start.OverlapsNotTooStrict(subtrackInformation.End) )
										{
											subtrack = Math.Max(subtrack, subtrackInformation.Subtrack);
										}
										else
										{
											trackInformation.CurrentPartialGroups.RemoveAt(i);
										}
									}
									// Example: entries at subtrack 0 ending at 120 and subtrack 1
									// ending at 90, with a new start of 100 that overlaps only
									// 120. The entry for 90 is removed, the highest remaining
									// subtrack is 0, so the group gets subtrack 1.
									subtrack++;
									trackInformation.CurrentPartialGroups.Add(new SubtrackInformation(partialEnd, subtrack));
									trackInformation.PartialOccupationEnd = Math.Max(trackInformation.PartialOccupationEnd, partialEnd);
								}
								else
								{
									// No shared overlap: this group starts a new run, and earlier
									// subtrack entries are dropped.
									trackInformation.PartialOccupationEnd = partialEnd;
									trackInformation.CurrentPartialGroups.Clear();
								}
							}
							annotationGroup.Track = track;
							annotationGroup.Subtrack = subtrack;
							// The exclusive end only grows, so later groups that start before it
							// move to a higher track.
							trackInformation.FullOccupationEnd = Math.Max(trackInformation.FullOccupationEnd, fullEnd);
							break;
						}
						track++;
					}
				}

				/// <summary>
				/// Occupation state of one track: where its exclusive and shared parts end, and the
				/// subtracks currently sharing it.
				/// </summary>
				private class TrackInformation
				{
					public double FullOccupationEnd = double.NegativeInfinity;
					public double PartialOccupationEnd = double.NegativeInfinity;
					public readonly List<SubtrackInformation> CurrentPartialGroups = new List<SubtrackInformation>();
				}
				/// <summary>
				/// End of the shared range of one group and the subtrack it was given.
				/// </summary>
				private struct SubtrackInformation
				{
					public double End;
					public int Subtrack;

					public SubtrackInformation(double end, int subtrack) : this()
					{
						this.End = end;
						this.Subtrack = subtrack;
					}
				}
				private readonly List<TrackInformation> Tracks = new List<TrackInformation>();
			}

			/// <summary>
			/// Monitor used when real tracing is off. It reports tracing as enabled, does no parent
			/// tracking, and on exit lets any layout statistics parameter emit its results.
			/// </summary>
			private class PerformanceMonitorImplementation : IPerformanceMonitor
			{
				public static readonly PerformanceMonitorImplementation Default = new PerformanceMonitorImplementation();

				public bool IsTracingEnabled
				{
					get
					{
						return true;
					}
				}

				public int LogEnter(PerformanceParameterBase parameter, out PerformanceParameterBase parent)
				{
					parent = null;
					return -1;
				}

				public void LogExit(PerformanceParameterBase parameter, PerformanceParameterBase parent)
				{
					( parameter as ILayoutStatisticsPerformanceParameter )?.EmitStatistics();
				}
			}
		}

		/// <summary>
		/// Raised on each render size change and by XDebug_OnRenderSizeChanged.
		/// </summary>
		internal event EventHandler RenderExtentChanged;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Registers the dependency properties. A change of PreviewedSubAnnotationItem is routed to
		/// the instance handler that raises the previewer events.
		/// </summary>
		static DocumentMargin()
		{
			ShowMarginProperty = DependencyProperty.Register(nameof(ShowMargin), typeof(bool), typeof(DocumentMargin), new PropertyMetadata(true));
			AnnotationsExtentProperty = DependencyProperty.Register(nameof(AnnotationsExtent), typeof(double), typeof(DocumentMargin), new PropertyMetadata(0.0));
			PreviewedSubAnnotationItemProperty = DependencyProperty.Register(nameof(PreviewedSubAnnotationItem), typeof(DocumentSubAnnotationItem), typeof(DocumentMargin), new PropertyMetadata(null, PreviewedSubAnnotationItemChanged));

			DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentMargin), new FrameworkPropertyMetadata(typeof(DocumentMargin)));
		}

		/// <summary>
		/// Builds the items panel: a DocumentMarginPanel with realization limits, background
		/// realization priority and no transform. Its margin is bound to the viewer's document
		/// padding, and its viewport extent is pushed one-way to source into the scroll and zoom
		/// manager. The panel's Loaded handler records it as ItemsHost.
		/// </summary>
		public DocumentMargin()
		{
			this.IsVisibleChanged += OnIsVisibleChanged;
			this.AllowDrop = true;

			FrameworkElementFactory factory = new FrameworkElementFactory(typeof(DocumentMarginPanel));
			factory.SetValue(ZoomableCanvasBase.RealizationLimitProperty, 1000);
			factory.SetValue(ZoomableCanvasBase.RealizationRateProperty, 10);
			factory.SetValue(VirtualPanel.RealizationPriorityProperty, DispatcherPriority.Background);
			factory.SetValue(ZoomableCanvasBase.ApplyTransformProperty, false);
			factory.AddHandler(FrameworkElement.LoadedEvent, (RoutedEventHandler)this.ItemsTemplate_Loaded);
			factory.SetBinding(FrameworkElement.MarginProperty, this.CreateBinding(x => ( x.DocumentViewerHost as DocumentViewerHost ).DocumentViewer.DocumentPadding));
			Binding viewportExtentBinding = this.CreateBinding(x => ( x.DocumentViewerHost as DocumentViewerHost ).ScrollAndZoomManager.DocumentMarginExtent);
			viewportExtentBinding.Mode = BindingMode.OneWayToSource;
			factory.SetBinding(DocumentMarginPanel.ViewportExtentProperty, viewportExtentBinding);
			this.ItemsPanel = new ItemsPanelTemplate(factory);
		}

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Every dependency property change is also raised as PropertyChanged under the property's
		/// name.
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			this.OnPropertyChanged(e.Property.Name);
		}

		public bool ShowMargin
		{
			get
			{
				return (bool)GetValue(ShowMarginProperty);
			}
			set
			{
				SetValue(ShowMarginProperty, value);
			}
		}

		public static readonly DependencyProperty ShowMarginProperty;

		public GenericCommand ShowMarginCommand
		{
			get;
			private set;
		}

		private void ShowMarginCommand_Execute()
		{
			this.ShowMargin = !this.ShowMargin;
		}

		/// <summary>
		/// Null until the panel template has loaded; offset and width updates are skipped until
		/// then.
		/// </summary>
		private DocumentMarginPanel ItemsHost;

		private void ItemsTemplate_Loaded(object sender, RoutedEventArgs e)
		{
			this.ItemsHost = (DocumentMarginPanel)sender;
			if ( this.ItemsHost != null )
				this.SetDefaultZoomAndScrollOffsets();
		}

		/// <summary>
		/// Applies the host's current scroll and then its zoom. The zoom step also starts a layout
		/// pass, and both steps set the panel offset to scroll × zoom.
		/// </summary>
		private void SetDefaultZoomAndScrollOffsets()
		{
			if ( this.DocumentViewerHost == null )
				return;

			this.SetScrollOffset(this.DocumentViewerHost.VerticalScrollOffset, this.DocumentViewerHost.ZoomFactor);
			this.SetZoomFactor(this.DocumentViewerHost.ZoomFactor, this.DocumentViewerHost.VerticalScrollOffset);
		}

		public IDocumentMarginHost DocumentViewerHost
		{
			get;
			private set;
		}

		/// <summary>
		/// Moves the scroll and zoom subscriptions to the new host. A null host detaches from the
		/// annotation manager's Layouted event and clears the items. A non-null host attaches to
		/// its manager, shows its margin contents and syncs the offsets. Commands are recreated on
		/// every call.
		/// </summary>
		public void SetDocumentViewerHost(IDocumentMarginHost host)
		{
			if ( this.DocumentViewerHost != null )
			{
				this.DocumentViewerHost.ScrollOffsetChanged -= this.DocumentScrollOffsetChanged;
				this.DocumentViewerHost.ZoomFactorChanged -= this.DocumentZoomFactorChanged;
			}

			this.DocumentViewerHost = host;
			if ( host == null )
			{
				if ( this.AnnotationManager != null )
					this.AnnotationManager.Layouted -= this.AnnotationManager_Layouted;
				this.AnnotationManager = null;
				this.ItemsSource = null;
			}
			else
			{
				host.ScrollOffsetChanged += this.DocumentScrollOffsetChanged;
				host.ZoomFactorChanged += this.DocumentZoomFactorChanged;
				this.AnnotationManager = host.AnnotationManager;
				this.AnnotationManager.Layouted += this.AnnotationManager_Layouted;

				this.ItemsSource = this.AnnotationManager._Annotations.MarginContents;
				this.SetDefaultZoomAndScrollOffsets();
			}
			this.CreateCommands();
		}

		private void CreateCommands()
		{
			this.ShowMarginCommand = new GenericCommand(ShowMarginCommand_Execute);
		}

		/// <summary>
		/// A call from another thread is re-posted to the dispatcher. The manager is checked again
		/// there, because the host may have been cleared before the posted call runs.
		/// </summary>
		private void AnnotationManager_Layouted(object sender, EventArgs e)
		{
			if ( !CheckAccess() )
			{
				Dispatcher.InvokeAsync(() =>
				{
					if ( this.AnnotationManager != null )
						AnnotationManager_Layouted(sender, e);
				});
				return;
			}
			// The layout completion may arrive off the UI thread; the whole update then runs
			// through the dispatcher. Dividing by the zoom gives the height in document units.
			double height = this.AnnotationManager.AnnotationGroups.SelectMany(ag => ag.Annotations).Aggregate(0.0, (h, ann) => Math.Max(h, ann.Bounds.Bottom));
			this.AnnotationsExtent = height / this.DocumentViewerHost.ZoomFactor;

			if ( this.ItemsHost == null )
				return;

			// The panel width is the rightmost annotation edge plus one border on each side; a
			// right edge of 204 gives 206. Each container is then repositioned, and the host is
			// notified.
			double width = this.AnnotationManager.AnnotationGroups.SelectMany(ag => ag.Annotations).Aggregate(0.0, (w, ann) => Math.Max(w, ann.Bounds.Right));
			this.ItemsHost.Width = width + 2 * DocumentMargin.AnnotationBorderThickness;
			foreach ( UIElement child in this.ItemsHost.Children )
			{
				DocumentMarginItem documentMarginItem = child as DocumentMarginItem;
				if ( documentMarginItem != null )
					documentMarginItem.SetLocation();
			}

			this.DocumentViewerHost?.MarginLayouted();
		}

		public double AnnotationsExtent
		{
			get
			{
				return (double)GetValue(AnnotationsExtentProperty);
			}
			private set
			{
				SetValue(AnnotationsExtentProperty, value);
			}
		}

		public static readonly DependencyProperty AnnotationsExtentProperty;

		/// <summary>
		/// The margin always allows loading and unloading, and the document lifecycle callbacks
		/// below do nothing here.
		/// </summary>
		public bool CanUnloadDocument()
		{
			return true;
		}

		public void UnloadDocument(bool forceUnload)
		{
		}

		public bool CanLoadDocument(Source source)
		{
			return true;
		}

		public void LoadDocument(Source source, IEnumerable<Layer> layers)
		{
		}

		public void DocumentMediumChanged(Source source, Medium oldMedium, Medium newMedium)
		{
		}

		/// <summary>
		/// Filled when the margin is hidden and applied again when it becomes visible.
		/// </summary>
		private double? RememberedMinWidth;
		private double? RememberedMaxWidth;

		protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
		{
			return base.OnCreateAutomationPeer();
		}

		/// <summary>
		/// The content is assigned before SetLocation so the container can position itself from its
		/// item.
		/// </summary>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
		{
			DocumentMarginItem marginItem = (DocumentMarginItem)element;
			marginItem.Content = item;
			marginItem.SetLocation();
			base.PrepareContainerForItemOverride(element, item);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
		}

		protected override DependencyObject GetContainerForItemOverride()
		{
			return new DocumentMarginItem();
		}

		public AnnotationManager AnnotationManager
		{
			get;
			private set;
		}

		/// <summary>
		/// Any mouse press on the margin clears both annotation and sub annotation selection and
		/// takes focus.
		/// </summary>
		protected override void OnMouseDown(MouseButtonEventArgs e)
		{
			base.OnMouseDown(e);
			this.AnnotationManager.SelectedAnnotationGroups.Clear();
			this.AnnotationManager.SelectedSubAnnotations.Clear();
			this.Focus();
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);

			// A double click on the background is forwarded with null annotation and sub
			// annotation and empty rectangles; the event stays unhandled.
			if ( e.ClickCount == 2 )
			{
				e.Handled = false;
				this.MarginDoubleClick(null, null, e.GetPosition(this), Rect.Empty, Rect.Empty);
			}
		}

		internal void MarginDoubleClick(Annotation annotation, SubAnnotation subAnnotation, Point position, Rect annotationRectangle, Rect subAnnotationRectangle)
		{
			if ( this.DocumentViewerHost == null )
				return;

			if ( this.DocumentViewerHost.DocumentBusinessLogic == null )
				return;

			this.DocumentViewerHost.DocumentBusinessLogic.MarginDoubleClick(annotation, subAnnotation, position, annotationRectangle, subAnnotationRectangle);
		}

		protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseRightButtonDown(e);
			// Button down reports the click position; the context menu comes from the business
			// logic on button up.
			this.MarginRightClick(null, null, e.GetPosition(this), Rect.Empty, Rect.Empty);
		}

		protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseRightButtonUp(e);
			this.MarginRightButtonUp();
		}

		internal void MarginRightButtonUp()
		{
			if ( this.DocumentViewerHost == null )
				return;

			if ( this.DocumentViewerHost.DocumentBusinessLogic == null )
				return;

			ContextMenu contextMenu = this.DocumentViewerHost.DocumentBusinessLogic.CreateMarginContextMenu();
			if ( contextMenu != null )
			{
				contextMenu.PlacementTarget = this;
				contextMenu.IsOpen = true;
			}
		}

		/// <summary>
		/// Before the menu opens, the provider is told whether the current document's medium is a
		/// survey item definition.
		/// </summary>
		protected override void OnContextMenuOpening(ContextMenuEventArgs e)
		{
			if ( this.DocumentViewerHost?.AnnotationManager?.AnnotationProvider is DocumentAnnotationProvider provider
				&& this.DocumentViewerHost.AnnotationManager.AnnotationManagerHost?.Document is Document document )
			{
				provider.IsSurveyDocument = document.Medium?.MediaType == Model.MediaModel.MediaContentType.SurveyItemDefinition;
			}

			base.OnContextMenuOpening(e);
		}

		internal void MarginRightClick(Annotation annotation, SubAnnotation subAnnotation, Point position, Rect annotationRectangle, Rect subAnnotationRectangle)
		{
			if ( this.DocumentViewerHost == null )
				return;

			if ( this.DocumentViewerHost.DocumentBusinessLogic == null )
				return;

			// The business logic receives the position in screen coordinates.
			this.DocumentViewerHost.DocumentBusinessLogic.MarginRightClick(annotation, subAnnotation, this.PointToScreen(position), annotationRectangle, subAnnotationRectangle);
		}

		protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
		{
			// The host gets the wheel first; if it takes the event, the margin's own scrolling is
			// skipped.
			if ( this.DocumentViewerHost != null && this.DocumentViewerHost.ForwardOnMouseWheel(this, e) )
			{
				e.Handled = true;
				return;
			}
			base.OnPreviewMouseWheel(e);
		}

		protected override void OnMouseWheel(MouseWheelEventArgs e)
		{
			if ( this.DocumentViewerHost != null && this.DocumentViewerHost.ForwardOnMouseWheel(this, e) )
			{
				e.Handled = true;
				return;
			}
			base.OnMouseWheel(e);
		}

		/// <summary>
		/// Returns the child's position and render size in margin coordinates, or Rect.Empty for
		/// null.
		/// </summary>
		internal Rect GetRectangleOfChild(UIElement child)
		{
			if (child == null)
				return Rect.Empty;

			return new Rect(child.TranslatePoint(new Point(0, 0), this), child.RenderSize);
		}

		/// <summary>
		/// Looks up the container through ItemsHost, so the panel must already be loaded.
		/// </summary>
		public Rect GetRectangleOfChild(Annotation annotation)
		{
			var child = this.ItemsHost.ContainerFromItem(annotation);
			if (child != null)
				return this.GetRectangleOfChild(child);
			return Rect.Empty;
		}

		private void DocumentZoomFactorChanged(object sender, ZoomFactorChangedEventArgs e)
		{
			this.SetZoomFactor(e.NewZoomFactor, e.VerticalScrollOffset);
		}

		/// <summary>
		/// A zoom change starts a layout pass with the ZoomFactorChanged reason and moves the
		/// panel's vertical offset to scroll × zoom; scroll 200 at zoom 1.5 gives 300.
		/// </summary>
		private void SetZoomFactor(double newFactor, double verticalScrollOffset)
		{
			this.AnnotationManager.Layout(AnnotationRefreshAndLayoutContext.Create(this.DocumentViewerHost, AnnotationRefreshAndLayoutReason.ZoomFactorChanged));
			if ( this.ItemsHost != null )
				this.ItemsHost.Offset = new Point(this.ItemsHost.Offset.X, verticalScrollOffset * newFactor);
		}

		/// <summary>
		/// Only vertical scrolling moves the panel.
		/// </summary>
		private void DocumentScrollOffsetChanged(object sender, ScrollOffsetChangedEventArgs e)
		{
			if ( e.HasVerticalScrollOffsetChanged )
				this.SetScrollOffset(e.NewVerticalScrollOffset, e.ZoomFactor);
		}

		private void SetScrollOffset(double newVerticalScrollOffset, double zoomFactor)
		{
			if ( this.ItemsHost != null )
				this.ItemsHost.Offset = new Point(this.ItemsHost.Offset.X, newVerticalScrollOffset * zoomFactor);
		}

		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
		{
			if ( this.RenderExtentChanged != null )
				this.RenderExtentChanged(this, EventArgs.Empty);

			base.OnRenderSizeChanged(sizeInfo);
		}

		/// <summary>
		/// Raises RenderExtentChanged without a size change.
		/// </summary>
		internal void XDebug_OnRenderSizeChanged()
		{
			if ( this.RenderExtentChanged != null )
				this.RenderExtentChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Finds the quotation's group by reference and prefers its full annotation, then its
		/// overview, then its density annotation. It scrolls only when the annotation's left edge
		/// lies outside the first 75% of the viewport, and then places it 10% in. Example: viewport
		/// 400 at offset 0 with x 500 scrolls to 460, clamped to the extent.
		/// </summary>
		public void ShowQuotation(Quotation quotation)
		{
			if ( quotation == null )
				return;

			if ( this.AnnotationManager == null )
				return;

			ScrollViewer scrollViewer = this.GetTemplateChild(StringExtensions.NlsNeutral("PART_ScrollViewer")) as ScrollViewer;
			if ( scrollViewer == null )
				return;

			QuotationAnnotationGroup quotationAnnotationGroup = this.AnnotationManager.AnnotationGroups.OfType<QuotationAnnotationGroup>().FirstOrDefault(qag => ReferenceEquals(qag.Quotation, quotation));
			if ( quotationAnnotationGroup == null )
				return;

			Annotation annotation = quotationAnnotationGroup.Annotations.FirstOrDefault(anno => anno is FullQuotationAnnotation);
			if ( annotation == null )
				annotation = quotationAnnotationGroup.Annotations.FirstOrDefault(anno => anno is OverviewAnnotation) ?? quotationAnnotationGroup.Annotations.FirstOrDefault(anno => anno is DensityAnnotation);

			if ( annotation == null )
				return;

			double x = annotation.Bounds.Left;
			if ( x.IsBetween(scrollViewer.HorizontalOffset, scrollViewer.HorizontalOffset + scrollViewer.ViewportWidth * 0.75) )
				return;

			double newX = x - scrollViewer.ViewportWidth * 0.10;
			scrollViewer.ScrollToHorizontalOffset(newX.AtLeast(0).AtMost(scrollViewer.ExtentWidth));
		}

		#region IDocumentPresenter

		/// <summary>
		/// Runs the layouter and handles its result at Normal priority on the calling thread, where
		/// layout errors are shown to the user.
		/// </summary>
		public Task<bool> Layout(IEnumerable<AnnotationGroup> invalidatedAnnotationGroups, AnnotationRefreshAndLayoutContext context, bool zoomFactorChanged, string documentType)
		{
			Contract.RequiresNotNull(context, "context");

			Task<bool> layoutTask = AnnotationLayouter.Layout(this, invalidatedAnnotationGroups, context, zoomFactorChanged, documentType);
			return layoutTask.ContinueOnCurrentThreadWith(DispatcherPriority.Normal, HandleLayoutResult);
		}
		#endregion

		/// <summary>
		/// A press on the template border clears the selection. The trash can part is made visible
		/// only when the host's session setting is true at template time.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			Border border = this.GetTemplateChild(StringExtensions.NlsNeutral("PART_Border")) as Border;
			if ( border != null )
				border.MouseDown += BorderMouseDown;

			bool? showTrashCan = this.DocumentViewerHost?.Session?.ApplicationSession?.GetSetting<bool>(RENVETIX.ElsaTia.UI.Documents.DocumentViewerHost.ShowTrashCanSetting);

			if ( showTrashCan == true )
			{
				var trashCan = this.GetTemplateChild(StringExtensions.NlsNeutral("PART_TrashCan")) as FrameworkElement;
				if ( trashCan != null )
					trashCan.Visibility = Visibility.Visible;
			}
		}

		private void BorderMouseDown(object sender, MouseButtonEventArgs e)
		{
			this.AnnotationManager.SelectedAnnotationGroups.Clear();
			this.AnnotationManager.SelectedSubAnnotations.Clear();
		}

		/// <summary>
		/// When hidden, the width limits are saved and lifted (MinWidth 0, MaxWidth infinity). When
		/// visible again, the saved limits are restored.
		/// </summary>
		private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if ( this.IsVisible )
			{
				if ( this.RememberedMaxWidth.HasValue )
					this.MaxWidth = this.RememberedMaxWidth.Value;

				if ( this.RememberedMinWidth.HasValue )
					this.MinWidth = this.RememberedMinWidth.Value;
			}
			else
			{
				this.RememberedMaxWidth = this.MaxWidth;
				this.RememberedMinWidth = this.MinWidth;
				this.MaxWidth = Double.PositiveInfinity;
				this.MinWidth = 0;
			}
		}

		/// <summary>
		/// Converts the rectangle's Y from document units to margin pixels, (Y − scroll) × zoom,
		/// then clamps both coordinates into the render size. Y 300 at scroll 200 and zoom 1.5
		/// gives 150. Any exception, such as a missing host, returns null.
		/// </summary>
		FloatingPosition? IPopoverInfo.GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle)
		{
			try
			{
				double delta = 5;

				double zoomFactor = this.DocumentViewerHost.ZoomFactor;
				double verticalScrollOffset = this.DocumentViewerHost.VerticalScrollOffset;
				relativeToRectangle.Y = (relativeToRectangle.Y - verticalScrollOffset) * zoomFactor;

				relativeToRectangle.Y = relativeToRectangle.Y.AtLeast(0).AtMost(this.RenderSize.Height);
				relativeToRectangle.X = relativeToRectangle.X.AtLeast(0).AtMost(this.RenderSize.Width);

				return FloatingPosition.GetPositionForRelativeWindow(this, relativeToRectangle, desiredSize, delta);
			}
			catch ( Exception )
			{
				return null;
			}
		}

		/// <summary>
		/// Entering a drag starts the auto-scroll timer; leaving or dropping stops it.
		/// </summary>
		protected override void OnDragEnter(DragEventArgs e)
		{
			DropHelper.OnDragEnter(this, e);
			StartAutoScroll();
			base.OnDragEnter(e);
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			DropHelper.OnDragOver(this, e);
			base.OnDragOver(e);
		}

		protected override void OnDragLeave(DragEventArgs e)
		{
			DropHelper.OnDragLeave(this, e);
			EndAutoScroll();
			base.OnDragLeave(e);
		}

		protected override void OnDrop(DragEventArgs e)
		{
			DropHelper.OnDrop(this, e);
			EndAutoScroll();
			base.OnDrop(e);
		}

		/// <summary>
		/// Drops are always treated as aimed at the whole margin, with no annotation or sub
		/// annotation target.
		/// </summary>
		DragDropEffects? IDropClient.QueryDrop(DragEventArgs e)
		{
			return this.DropAction<DragDropEffects?>(null, (margin, annotation, subAnnotation) => margin.QueryDrop(e, annotation, subAnnotation));
		}

		DragDropEffects IDropClient.PerformDrop(DragEventArgs e)
		{
			return this.DropAction<DragDropEffects>(default(DragDropEffects), (margin, annotation, subAnnotation) => margin.PerformDrop(e, annotation, subAnnotation));
		}

		/// <summary>
		/// Calls the action with the margin itself and null annotation and sub annotation.
		/// </summary>
		private TResult DropAction<TResult>(TResult defaultValue, Func<DocumentMargin, Annotation, SubAnnotation, TResult> action)
		{
			return action(this, null, null);
		}

		/// <summary>
		/// Returns null when there is no host or no business logic; otherwise the business logic
		/// decides the effect.
		/// </summary>
		internal DragDropEffects? QueryDrop(DragEventArgs e, Annotation annotation, SubAnnotation subAnnotation)
		{
			if ( DocumentViewerHost == null )
				return null;

			if ( DocumentViewerHost.DocumentBusinessLogic == null )
				return null;

			return DocumentViewerHost.DocumentBusinessLogic.QueryMarginDrop(e, annotation, subAnnotation);
		}

		/// <summary>
		/// Gets the drop result from the business logic and completes it with PerformDropAsync,
		/// using the host's session and UI service.
		/// </summary>
		internal DragDropEffects PerformDrop(DragEventArgs e, Annotation annotation, SubAnnotation subAnnotation)
		{
			if ( DocumentViewerHost == null )
				return DragDropEffects.None;

			if ( DocumentViewerHost.DocumentBusinessLogic == null )
				return DragDropEffects.None;

			return DocumentViewerHost.DocumentBusinessLogic.PerformMarginDrop(e, annotation, subAnnotation)
				.PerformDropAsync(DocumentViewerHost.Session, DocumentViewerHost.UiService);
		}

		/// <summary>
		/// Looked up and cached on first use. If the part is not found, the lookup runs again on
		/// the next access.
		/// </summary>
		private ScrollViewer ScrollViewer
		{
			get
			{
				if ( _ScrollViewer == null )
					_ScrollViewer = GetTemplateChild(StringExtensions.NlsNeutral("PART_ScrollViewer")) as ScrollViewer;
				return _ScrollViewer;
			}
		}
		private ScrollViewer _ScrollViewer;

		/// <summary>
		/// Starts automatic scrolling
		/// </summary>
		/// <remarks>
		/// Called at startup of drag-and-drop operation.
		/// </remarks>
		internal void StartAutoScroll()
		{
			// Only one timer runs at a time; it ticks every 40 ms at SystemIdle priority.
			if ( AutoScrollTimer == null )
			{
				AutoScrollTimer = new DispatcherTimer(DispatcherPriority.SystemIdle);
				AutoScrollTimer.Interval = TimeSpan.FromMilliseconds(40);
				AutoScrollTimer.Tick += OnAutoScrollTimeout;
				AutoScrollTimer.Start();
			}
		}

		/// <summary>
		/// Stops automatic scrolling
		/// </summary>
		/// <remarks>
		/// Called at end of drag-and-drop operation and when mouse leaves the outmost panel boundary
		/// </remarks>
		internal void EndAutoScroll()
		{
			if ( AutoScrollTimer != null )
			{
				AutoScrollTimer.Stop();
				AutoScrollTimer = null;
			}
			// The throttle counter is reset so the next drag starts counting from zero.
			this.AutoScrollCounter = 0;
		}

		private DispatcherTimer AutoScrollTimer;
		private int AutoScrollCounter;

		/// <summary>
		/// The high bit of GetKeyState is set while the left button is held down. Once it is
		/// released, auto-scrolling stops.
		/// </summary>
		private void OnAutoScrollTimeout(object sender, EventArgs e)
		{
			if ( ( NativeApi.GetKeyState(VirtualKey.LBUTTON) & 0x8000 ) != 0 )
			{
				this.DoAutoScroll();
			}
			else
			{
				this.EndAutoScroll();
			}
		}

		/// <summary>
		/// When the cursor is within 16 pixels of an edge, this scrolls toward that edge, with
		/// vertical edges taking precedence. Vertical scrolling goes through the host; horizontal
		/// scrolling uses the ScrollViewer's line steps. The counter throttles scrolling to once
		/// every intervals ticks and resets whenever the cursor leaves the edge zones.
		/// </summary>
		internal void DoAutoScroll()
		{
			ScrollViewer scrollViewer = this.ScrollViewer;
			if ( scrollViewer == null )
				return;

			IDocumentMarginHost host = this.DocumentViewerHost;
			if ( host == null )
				return;

			const double scrollEdge = 16;
			// 16 screen units converted to document units; at zoom 2 one step is 8.
			double oneLine = scrollEdge / host.ZoomFactor;

			POINT cursorPoint = new POINT();
			if ( !NativeApi.GetCursorPos(out cursorPoint) )
				return;

			PresentationSource source = PresentationSource.FromVisual(scrollViewer);
			if ( source == null || source.IsDisposed )
				return;

			// PointFromScreen needs a connected presentation source, which the check above
			// ensures.
			Point mousePosition = scrollViewer.PointFromScreen(new Point(cursorPoint.X, cursorPoint.Y));

			const double topThreshold = scrollEdge;
			double bottomThreshold = scrollViewer.RenderSize.Height - scrollEdge;

			const double leftThreshold = scrollEdge;
			double rightThreshold = scrollViewer.RenderSize.Width - scrollEdge;

			int intervals = 0;
			Action scrollAction = null;
			if ( mousePosition.Y <= topThreshold )
			{
				intervals = CalculateIntervals(topThreshold - mousePosition.Y, scrollEdge);
				scrollAction = () => host.ScrollVertically(-oneLine);
			}
			else if ( mousePosition.Y >= bottomThreshold )
			{
				intervals = CalculateIntervals(mousePosition.Y - bottomThreshold, scrollEdge);
				scrollAction = () => host.ScrollVertically(oneLine);
			}
			else if ( mousePosition.X <= leftThreshold )
			{
				intervals = CalculateIntervals(leftThreshold - mousePosition.X, scrollEdge);
				scrollAction = () => scrollViewer.LineLeft();
			}
			else if ( mousePosition.X >= rightThreshold )
			{
				intervals = CalculateIntervals(mousePosition.X - rightThreshold, scrollEdge);
				scrollAction = () => scrollViewer.LineRight();
			}

			if ( intervals > 0 )
			{
				this.AutoScrollCounter++;
				if ( this.AutoScrollCounter >= intervals )
				{
					scrollAction();
					this.AutoScrollCounter = 0;
				}
			}
			else
				this.AutoScrollCounter = 0;
		}

		/// <summary>
		/// Deeper into the edge zone means fewer ticks between scroll steps. The quarter-zone index
		/// floor(distance / 16 × 4), clamped to 0..3, gives 2^(3 − index) ticks: distance 0 gives 8
		/// ticks (320 ms), distance 9 gives 2, and 12 or more gives 1.
		/// </summary>
		private static int CalculateIntervals(double distance, double threshold)
		{
			if ( distance < 0 )
				return 0;
			double factor = ( Math.Floor(distance / threshold * 4) ).AtLeast(0).AtMost(3);
			return (int)( Math.Pow(2, 3 - factor) );
		}

		/// <summary>
		/// The explicit interface members forward to the control's own width properties.
		/// </summary>
		double IDocumentMargin.ActualWidth
		{
			get
			{
				return this.ActualWidth;
			}
		}

		double IDocumentMargin.MinWidth
		{
			get
			{
				return this.MinWidth;
			}
			set
			{
				this.MinWidth = value;
			}
		}
		double IDocumentMargin.MaxWidth
		{
			get
			{
				return this.MaxWidth;
			}
			set
			{
				this.MaxWidth = value;
			}
		}

		public DocumentSubAnnotationItem PreviewedSubAnnotationItem
		{
			get
			{
				return (DocumentSubAnnotationItem)GetValue(PreviewedSubAnnotationItemProperty);
			}
			set
			{
				SetValue(PreviewedSubAnnotationItemProperty, value);
			}
		}

		public static readonly DependencyProperty PreviewedSubAnnotationItemProperty;

		private static void PreviewedSubAnnotationItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((DocumentMargin)d).PreviewedSubAnnotationItemChanged((DocumentSubAnnotationItem)e.OldValue, (DocumentSubAnnotationItem)e.NewValue);
		}

		/// <summary>
		/// Any non-null item, including a switch from one item to another, raises OpenPreviewer;
		/// null raises ClosePreviewer.
		/// </summary>
		private void PreviewedSubAnnotationItemChanged(DocumentSubAnnotationItem oldValue, DocumentSubAnnotationItem newValue)
		{
			if ( newValue != null )
			{
				if ( this.OpenPreviewer != null )
					this.OpenPreviewer(this, EventArgs.Empty);
			}
			else
			{
				if ( this.ClosePreviewer != null )
					this.ClosePreviewer(this, EventArgs.Empty);
			}
		}

		internal event EventHandler OpenPreviewer;
		internal event EventHandler ClosePreviewer;

		/// <summary>
		/// A hide request clears the preview only when it comes from the item being previewed, so a
		/// late hide from an earlier item does not close a newer preview.
		/// </summary>
		internal void OnShowPreview(DocumentSubAnnotationItem item, bool show)
		{
			if ( show )
				this.PreviewedSubAnnotationItem = item;
			else if ( ReferenceEquals(this.PreviewedSubAnnotationItem, item) )
				this.PreviewedSubAnnotationItem = null;
		}

		/// <summary>
		/// Dependency property access for the drop helper goes to the control's own GetValue and
		/// SetValue.
		/// </summary>
		object IDropClient.GetValue(DependencyProperty dp)
		{
			return GetValue(dp);
		}

		void IDropClient.SetValue(DependencyProperty dp, object value)
		{
			SetValue(dp, value);
		}

		/// <summary>
		/// Shows a faulted task's exception to the user. Reading Result of a faulted task
		/// afterwards throws AggregateException, so the failure still leaves this handler.
		/// </summary>
		private bool HandleLayoutResult(Task<bool> t)
		{
			if ( t.IsFaulted && t.Exception != null )
			{
				this.DocumentViewerHost?.Session?.MainWindow?.UiService?.Error(UiStringExtensions.UiString(t.Exception.ToString()), UiStringExtensions.UiString(UiStrings.DocumentMargin__Error_Layouting_Margin));
			}

			return t.Result;
		}
	}
}

/*
 * Static helpers that draw an audio waveform preview into a WPF DrawingContext. Render and
 * RenderLocation get sizes, positions and pens from an IRenderClient and turn millisecond
 * positions into 100-ns Media Foundation time. CreateWaveformGeometry then builds one
 * StreamGeometry per channel from the preview accessor's resampled values, and RenderWaveform
 * scales it to the render area, drawing channel 1 on one side of a centre line and channel 2
 * mirrored on the other. Both entry points push a clip to the client's render size and pop it in
 * finally, so any push between them must be matched. StandardRenderClient is a default client that
 * maps milliseconds linearly onto the screen between two spacing margins.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Sources.Internal;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls;

#pragma warning disable CA1812 // Internal class that has never been instantiated

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Audio
{
    //========================================================================================
    public static class WaveformRenderer
    {
        //====================================================================================
        #region Render

        public static void RenderLocation(IRenderClient client, DrawingContext drawingContext, long msStartIndex, long msEndIndex)
        {
            //- test preconditions
            Contract.RequiresNotNull(client, nameof(client));
            // Draws the span from msStartIndex to msEndIndex stretched over the whole render size,
            // with no spacing at either end.
            Contract.RequiresNotNull(drawingContext, nameof(drawingContext));

            //- set clip area
            drawingContext.PushClip(new RectangleGeometry(new Rect(client.RenderSize)));

            // The clip pushed above is popped in finally, so early returns still leave the drawing
            // context balanced.
            try
            {
                //- test whether we can create the waveform
                if (client.PreviewAccessor == null)
                {
                    // Unlike Render, nothing at all is drawn here when there is no accessor, not
                    // even the centre line.
                    return;
                }

                //- assign some values
                int size;
                // Maps (sample index along the time axis, sample value) to a point. Horizontal
                // puts time on x; vertical swaps the axes, so the same geometry code serves both
                // layouts.
                Func<int, double, Point> pointFactory;
                if (client.Orientation == Orientation.Horizontal)
                {
                    size = (int)client.RenderSize.Width;
                    pointFactory = (sampleIndex, sampleValue) => new Point(sampleIndex, sampleValue);
                }
                else
                {
                    size = (int)client.RenderSize.Height;
                    pointFactory = (sampleIndex, sampleValue) => new Point(sampleValue, sampleIndex);
                }

                //- create waveform geometries
                Geometry? channel1Geometry = null;
                // A negative mapping turns the channel off, leaving its geometry null, which
                // RenderWaveform skips.
                if (client.Channel1Mapping >= 0)
                {
                    // Milliseconds times 10000 gives 100-ns ticks; 1500 ms becomes 15,000,000.
                    channel1Geometry = CreateWaveformGeometry(
                        client, (short)client.Channel1Mapping, 
                        new MediaFoundation.Time(msStartIndex * 10000), 
                        new MediaFoundation.Time(msEndIndex * 10000), size, pointFactory);
                }
                Geometry? channel2Geometry = null;
                if (client.IsMirrored)
                {
                    // Equal mappings share one geometry object, which lets RenderWaveform see them
                    // as equal and avoid setting its transform twice.
                    if (client.Channel2Mapping == client.Channel1Mapping)
                    {
                        channel2Geometry = channel1Geometry;
                    }
                    else if (client.Channel2Mapping >= 0)
                    {
                        channel2Geometry = CreateWaveformGeometry(
                            client, (short)client.Channel2Mapping, 
                            new MediaFoundation.Time(msStartIndex * 10000),
                            new MediaFoundation.Time(msEndIndex * 10000), size, pointFactory);
                    }
                }

                //- draw waveform
                RenderWaveform(client, drawingContext, 1, 0, 0, channel1Geometry, 100, channel2Geometry, 100);
            }
            finally
            {
                drawingContext.Pop();
            }
        }

        /// <summary>
        /// Draws the part of the audio visible under the client's current position mapping, leaving
        /// empty space where the screen runs past the start or end of the audio.
        /// </summary>
        public static void Render(IRenderClient client, DrawingContext drawingContext)
        {
            //- test preconditions
            Contract.RequiresNotNull(client, nameof(client));
            Contract.RequiresNotNull(drawingContext, nameof(drawingContext));

            //- set clip area
            drawingContext.PushClip(new RectangleGeometry(new Rect(client.RenderSize)));

            try
            {
                //- if there is no preview accessor then just render the center line
                if (client.PreviewAccessor == null)
                {
                    // Without audio data, only the centre line is drawn, using the client's
                    // Spacing margins.
                    RenderCenterLine(client, drawingContext);
                    return;
                }

                //- assign some values
                int size;
                Func<int, double, Point> pointFactory;
                if (client.Orientation == Orientation.Horizontal)
                {
                    size = (int)client.RenderSize.Width;
                    pointFactory = (sampleIndex, sampleValue) => new Point(sampleIndex, sampleValue);
                }
                else
                {
                    size = (int)client.RenderSize.Height;
                    pointFactory = (sampleIndex, sampleValue) => new Point(sampleValue, sampleIndex);
                }

                //- determine render space
                // - start
                var startPosition = client.ScreenToPosition(0);
                // Pixels left blank before the waveform when the screen starts before position 0.
                double startSpacing;
                if (startPosition >= 0)
                {
                    // Example with StandardRenderClient, width 1000, Spacing 10 and 30000 ms of
                    // audio: ScreenToPosition(0) rounds (0 - 10) * 30000 / 980 to -306. That is
                    // negative, so the else branch clamps it to 0 and startSpacing becomes
                    // PositionToScreen(0) = 10.
                    startSpacing = 0;
                }
                else
                {
                    startPosition = 0;
                    startSpacing = client.PositionToScreen(0);
                }
                // - end
                var endPosition = client.ScreenToPosition(client.ScreenLength + 2 * client.Spacing);
                double endSpacing;
                // Positions are milliseconds, while the accessor's Length is in 100-ns ticks,
                // hence the factor 10000 on the left.
                if (endPosition * 10000 <= client.PreviewAccessor.Length!.Value)
                {
                    endSpacing = 0;
                }
                else
                {
                    // Clamps the end to the audio length. In the example above,
                    // ScreenToPosition(1000) is 30306, which is past 30000, so the end becomes
                    // 30000 and endSpacing becomes 1000 - PositionToScreen(30000) = 1000 - 990 =
                    // 10.
                    endPosition = client.PreviewAccessor.Length!.Value / 10000;
                    endSpacing = (client.Orientation == Orientation.Vertical ?
                        client.RenderSize.Height : client.RenderSize.Width) -
                        client.PositionToScreen(endPosition);
                    // Keeps the end gap from going negative when the clamped end maps beyond the
                    // render edge.
                    endSpacing = MathExtensions.AtLeast(endSpacing, 0);
                }
                
                //- create waveform geometries
                Geometry? channel1Geometry = null;
                if (client.Channel1Mapping >= 0)
                {
                    channel1Geometry = CreateWaveformGeometry(
                        client, (short)client.Channel1Mapping,
                        new MediaFoundation.Time(startPosition * 10000),
                        new MediaFoundation.Time(endPosition * 10000), size, pointFactory);
                }
                Geometry? channel2Geometry = null;
                // Unlike RenderLocation, channel 2 is built whether or not the client is mirrored;
                // RenderWaveform only draws it when IsMirrored is true.
                if (client.Channel2Mapping == client.Channel1Mapping)
                {
                    channel2Geometry = channel1Geometry;
                }
                else if (client.Channel2Mapping >= 0)
                {
                    channel2Geometry = CreateWaveformGeometry(
                        client, (short)client.Channel2Mapping,
                        new MediaFoundation.Time(startPosition * 10000),
                        new MediaFoundation.Time(endPosition * 10000), size, pointFactory);
                }

                //- draw waveform
                RenderWaveform(client, drawingContext, 1, startSpacing, endSpacing, channel1Geometry, 100, channel2Geometry, 100);
            }
            finally
            {
                drawingContext.Pop();
            }
        }

        #endregion Render

        #region Internal

        /// <summary>
        /// Returns null when size is below 1 or the accessor reports failure. Otherwise the
        /// returned geometry holds one figure that starts at (0, 0), follows the accessor's values
        /// and returns to (size, 0), so the fill closes against the zero line.
        /// </summary>
        private static Geometry? CreateWaveformGeometry(IRenderClient client, short channel, MediaFoundation.Time start, MediaFoundation.Time end, int size,
            Func<int, double, Point> pointFactory)
        {
            // The geometry stays unfrozen, because RenderWaveform later assigns its Transform.
            var geo = new StreamGeometry() { FillRule = FillRule.EvenOdd };
            // Disposing the context at the end of the using block finishes the geometry, including
            // on the early returns inside it.
            using (var ctx = geo.Open())
            {
                if (size < 1) return null;
                ctx.BeginFigure(pointFactory(0, 0), true, false);
                // Caps the requested channel at the resample header's channel count, so a mapping
                // such as 2 on mono data asks for channel 1 instead.
                channel = (short)MathExtensions.AtMost(channel, client.PreviewAccessor!.ResampleHeader.Channels);
                // The accessor calls back for each resampled point, index 0 to size along the time
                // axis. Each point is appended as a line segment, and returning true each time
                // lets it carry on.
                var result = client.PreviewAccessor.Access(start, end, size, channel, true,
                    (sampleIndex, sampleValue) =>
                    {
                        ctx.LineTo(pointFactory(sampleIndex, sampleValue), true, true);
                        return true;
                    });
                // Drops back to the zero line at the far end so the filled area is bounded below
                // by the baseline.
                ctx.LineTo(pointFactory(size, 0), true, true);
                if (!result) return null;
            }
            return geo;
        }

        /// <summary>
        /// Sizes passed as negative are replaced by the geometry's own extent plus 1, which
        /// auto-scales to the largest value. Callers here always pass 100, so a value of 100
        /// reaches the full distance from the centre line to the edge, times amplitudeFactor.
        /// </summary>
        private static void RenderWaveform(IRenderClient client, DrawingContext drawingContext, double amplitudeFactor,
            double startSpacing, double endSpacing, Geometry? channel1Geometry, double channel1Size,
            Geometry? channel2Geometry, double channel2Size)
        {
            var renderSize = client.RenderSize;
            if (client.Orientation == Orientation.Horizontal)
            {
                var height = renderSize.Height;
                var length = renderSize.Width - startSpacing - endSpacing;
                if (length < 1 || height < 1) return;
                // The centre sits at half the height when mirrored, otherwise at the bottom. The
                // -0.5 puts a 1-pixel pen on a pixel centre: a height of 101, mirrored, gives
                // ceil(50.5) - 0.5 = 50.5.
                var middle = MathExtensions.Ceiling(height / (client.IsMirrored ? 2 : 1)) - 0.5;
                // Compares object identity; true when both channels share one geometry or both are
                // null.
                var isEqual = channel1Geometry == channel2Geometry;
                if (channel1Geometry != null)
                {
                    var bounds = channel1Geometry.Bounds;
                    channel1Size = channel1Size < 0 ? bounds.Height + 1 : channel1Size;
                    if (channel1Size >= 1 && bounds.Width >= 0)
                    {
                        var yScale = middle * amplitudeFactor / channel1Size;
                        // The x scale stretches the geometry's width onto the space between the
                        // two spacing gaps. The y scale maps a value of channel1Size onto the
                        // distance from the edge to the centre.
                        channel1Geometry.Transform = new ScaleTransform(length / bounds.Width, yScale);
                        if (client.Channel1Fill != null || client.Channel1StrokePen != null)
                        {
                            drawingContext.PushTransform(new TranslateTransform(startSpacing, middle));
                            // Flipping y makes positive values rise above the centre line, since
                            // screen y grows downward.
                            drawingContext.PushTransform(new ScaleTransform(1, -1));
                            drawingContext.DrawGeometry(client.Channel1Fill, client.Channel1StrokePen, channel1Geometry);
                            drawingContext.Pop();
                            drawingContext.Pop();
                        }
                    }
                }
                if (client.IsMirrored && channel2Geometry != null)
                {
                    var bounds = channel2Geometry.Bounds;
                    channel2Size = channel2Size < 0 ? bounds.Height + 1 : channel2Size;
                    if (channel2Size >= 1 && bounds.Width >= 0)
                    {
                        // A shared geometry already got the same transform in the channel 1
                        // branch, so it is not replaced.
                        if (!isEqual)
                        {
                            var yScale = middle * amplitudeFactor / channel2Size;
                            channel2Geometry.Transform = new ScaleTransform(length / bounds.Width, yScale);
                        }
                        if (client.Channel2Fill != null || client.Channel2StrokePen != null)
                        {
                            // With no flip, channel 2 extends downward from the centre and mirrors
                            // channel 1.
                            drawingContext.PushTransform(new TranslateTransform(startSpacing, middle));
                            drawingContext.DrawGeometry(client.Channel2Fill, client.Channel2StrokePen, channel2Geometry);
                            drawingContext.Pop();
                        }
                    }
                }
                // Drawn last, so the line lies on top of both waveforms and spans the full width,
                // margins included.
                if (client.CenterLineStrokePen != null)
                {
                    drawingContext.DrawLine(client.CenterLineStrokePen,
                        new Point(0, middle), new Point(renderSize.Width, middle));
                }
            }
            else
            {
                // Vertical layout: the same steps as above with the axes swapped, so time runs
                // down the height and amplitude across the width.
                var width = renderSize.Width;
                var length = renderSize.Height - startSpacing - endSpacing;
                if (width < 1 || length < 1) return;
                var middle = MathExtensions.Ceiling(width / (client.IsMirrored ? 2 : 1)) - 0.5;
                var isEqual = channel1Geometry == channel2Geometry;
                if (channel1Geometry != null)
                {
                    var bounds = channel1Geometry.Bounds;
                    channel1Size = channel1Size < 0 ? bounds.Width + 1 : channel1Size;
                    if (channel1Size >= 1 && bounds.Height >= 0)
                    {
                        var xScale = middle * amplitudeFactor / channel1Size;
                        channel1Geometry.Transform = new ScaleTransform(xScale, length / bounds.Height);
                        if (client.Channel1Fill != null || client.Channel1StrokePen != null)
                        {
                            drawingContext.PushTransform(new TranslateTransform(middle, startSpacing));
                            // Flipping x puts channel 1 to the left of the centre line, while
                            // channel 2 below is drawn unflipped to the right.
                            drawingContext.PushTransform(new ScaleTransform(-1, 1));
                            drawingContext.DrawGeometry(client.Channel1Fill, client.Channel1StrokePen, channel1Geometry);
                            drawingContext.Pop();
                            drawingContext.Pop();
                        }
                    }
                }
                if (client.IsMirrored && channel2Geometry != null)
                {
                    var bounds = channel2Geometry.Bounds;
                    channel2Size = channel2Size < 0 ? bounds.Width + 1 : channel2Size;
                    if (channel2Size >= 1 && bounds.Height >= 0)
                    {
                        if (!isEqual)
                        {
                            var xScale = middle * amplitudeFactor / channel2Size;
                            channel2Geometry.Transform = new ScaleTransform(xScale, length / bounds.Height);
                        }
                        if (client.Channel2Fill != null || client.Channel2StrokePen != null)
                        {
                            drawingContext.PushTransform(new TranslateTransform(middle, startSpacing));
                            drawingContext.DrawGeometry(client.Channel2Fill, client.Channel2StrokePen, channel2Geometry);
                            drawingContext.Pop();
                        }
                    }
                }
                if (client.CenterLineStrokePen != null)
                {
                    drawingContext.DrawLine(client.CenterLineStrokePen,
                        new Point(middle, 0), new Point(middle, renderSize.Height));
                }
            }
        }

        /// <summary>
        /// Fixed sample values used as a placeholder waveform shape, one value per index.
        /// </summary>
        private static readonly byte[] BogusWaveformData = new byte[]
        {
            0x48, 0x2A, 0x4F, 0x0A, 0x26, 0x56, 0x33, 0x34, 0x56, 0x22, 0x61, 0x25, 0x3A, 0x1A, 0x5B, 0x5D,
            0x2B, 0x58, 0x42, 0x38, 0x10, 0x2D, 0x1F, 0x63, 0x16, 0x3B, 0x41, 0x0B, 0x51, 0x59, 0x2A, 0x0C,
            0x0C, 0x47, 0x54, 0x1B, 0x3D, 0x63, 0x15, 0x30, 0x5B, 0x42, 0x15, 0x2F, 0x22, 0x15, 0x30, 0x3C,
            0x45, 0x50, 0x2D, 0x0E, 0x51, 0x44, 0x15, 0x51, 0x18, 0x37, 0x37, 0x34, 0x63, 0x5D, 0x13, 0x38,
            0x23, 0x1A, 0x26, 0x10, 0x4E, 0x28, 0x1F, 0x11, 0x5B, 0x1A, 0x4B, 0x1D, 0x5F, 0x22, 0x2D, 0x59,
            0x5A, 0x59, 0x40, 0x22, 0x32, 0x11, 0x33, 0x24, 0x15, 0x45, 0x53, 0x41, 0x16, 0x18, 0x24, 0x46,
            0x35, 0x59, 0x20, 0x43,
        };

        /// <summary>
        /// Draws the placeholder shape at 90% amplitude inside the Spacing margins. One geometry is
        /// passed for both channels, so the mirrored side repeats the same outline.
        /// </summary>
        private static void RenderBogusWaveform(IRenderClient client, DrawingContext drawingContext)
        {
            var renderSize = client.RenderSize;
            if (renderSize.Height < 1 || renderSize.Width < 1) return;

            //- prepare rendering
            Func<int, double, Point> pointFactory;
            if (client.Orientation == Orientation.Horizontal)
                pointFactory = (sampleIndex, sampleValue) => new Point(sampleIndex, sampleValue);
            else
                pointFactory = (sampleIndex, sampleValue) => new Point(sampleValue, sampleIndex);

            //- prepare render geometry
            var geo = CreateBogusWaveformGeometry(pointFactory);

            //- draw waveform
            RenderWaveform(client, drawingContext, 0.9, client.Spacing, client.Spacing, geo, 100, geo, 100);
        }

        /// <summary>
        /// Unlike CreateWaveformGeometry, the figure is closed, and it ends at the last index
        /// rather than one past it.
        /// </summary>
        private static Geometry CreateBogusWaveformGeometry(Func<int, double, Point> pointFactory)
        {
            var geo = new StreamGeometry() { FillRule = FillRule.EvenOdd };
            using (var ctx = geo.Open())
            {
                ctx.BeginFigure(pointFactory(0, 0), true, true);
                for (int i = 0; i < BogusWaveformData.Length; i++)
                    ctx.LineTo(pointFactory(i, BogusWaveformData[i]), true, true);
                ctx.LineTo(pointFactory(BogusWaveformData.Length - 1, 0), true, true);
            }
            return geo;
        }
        
        /// <summary>
        /// Uses the same middle and minimum-length checks as RenderWaveform, so the lone line sits
        /// exactly where the centre line would be with data.
        /// </summary>
        private static void RenderCenterLine(IRenderClient client, DrawingContext drawingContext)
        {
            var renderSize = client.RenderSize;
            if (renderSize.Height < 1 || renderSize.Width < 1) return;
            var startSpacing = client.Spacing;
            var endSpacing = client.Spacing;

            if (client.Orientation == Orientation.Horizontal)
            {
                var height = renderSize.Height;
                var length = renderSize.Width - startSpacing - endSpacing;
                if (length < 1 || height < 1) return;
                var middle = MathExtensions.Ceiling(height / (client.IsMirrored ? 2 : 1)) - 0.5;
                if (client.CenterLineStrokePen != null)
                {
                    drawingContext.DrawLine(client.CenterLineStrokePen,
                        new Point(0, middle), new Point(renderSize.Width, middle));
                }
            }
            else
            {
                var width = renderSize.Width;
                var length = renderSize.Height - startSpacing - endSpacing;
                if (width < 1 || length < 1) return;
                var middle = MathExtensions.Ceiling(width / (client.IsMirrored ? 2 : 1)) - 0.5;
                if (client.CenterLineStrokePen != null)
                {
                    drawingContext.DrawLine(client.CenterLineStrokePen,
                        new Point(middle, 0), new Point(middle, renderSize.Height));
                }
            }
        }

        #endregion Internal

        //====================================================================================
        #region IRenderClient

        public interface IRenderClient
        {
            /// <summary>
            /// The contract Render and RenderLocation read their geometry and styling from.
            /// Positions used by ScreenToPosition and PositionToScreen are in milliseconds.
            /// </summary>
            Size RenderSize { get; }
            AudioPreviewAccessor? PreviewAccessor { get; }
            Orientation Orientation { get; }
            double Spacing { get; }
            double ScreenLength { get; }
            long ScreenToPosition(double location);
            double PositionToScreen(long position);
            int Channel1Mapping { get; }
            int Channel2Mapping { get; }
            Brush? Channel1Fill { get; }
            Brush? Channel2Fill { get; }
            Pen? Channel1StrokePen { get; }
            Pen? Channel2StrokePen { get; }
            Pen? CenterLineStrokePen { get; }
            bool IsMirrored { get; }
        }

        /// <summary>
        /// Default client: gray frozen pens and gradient fills, horizontal layout, mirrored, with
        /// channels mapped to 1 and 2. Positions map linearly from StartPosition to EndPosition
        /// onto the screen between the Spacing margins.
        /// </summary>
        public class StandardRenderClient : IRenderClient
        {
            //. private fields and constructor
            public AudioPreviewAccessor? PreviewAccessor { get; }
            public Orientation Orientation { get; set; }
            public int Channel1Mapping { get; set; }
            public int Channel2Mapping { get; set; }
            public Brush? Channel1Fill { get; set; }
            public Brush? Channel2Fill { get; set; }
            public Pen? Channel1StrokePen { get; set; }
            public Pen? Channel2StrokePen { get; set; }
            public Pen? CenterLineStrokePen { get; set; }
            public bool IsMirrored { get; set; }
            public double CenterLineThickness { get; set; }
            public double Spacing { get; set; }
            public Size RenderSize { get; set; }
            private long StartPosition { get; }
            private long EndPosition { get; }

            public StandardRenderClient(Size renderSize)
                : this(renderSize, null)
            {
            }

            /// <summary>
            /// Brushes and pens are frozen, which makes them immutable and usable from any thread
            /// in WPF.
            /// </summary>
            public StandardRenderClient(Size renderSize, AudioPreviewAccessor? previewAccessor)
            {
                PreviewAccessor = previewAccessor;
                RenderSize = renderSize;
                // Converts the accessor's 100-ns length to milliseconds. Without an accessor the
                // range defaults to 30 seconds: 300,000,000 / 10000 = 30000 ms.
                EndPosition = (PreviewAccessor?.Length!.Value ?? 30 * 10000000L) / 10000;
                Brush grayBrush = new SolidColorBrush(Color.FromRgb(0x9c, 0xa5, 0xad));
                grayBrush.Freeze();
                var strokePen = new Pen(grayBrush, 1);
                strokePen.Freeze();
                Channel1StrokePen = strokePen;
                Channel2StrokePen = strokePen;
                CenterLineStrokePen = strokePen;
                var gradientStops = new GradientStopCollection();
                gradientStops.Add(new GradientStop(Color.FromArgb(0xff, 0x84, 0x8F, 0x9A), 0));
                gradientStops.Add(new GradientStop(Color.FromArgb(0xff, 0x91, 0x9A, 0xA4), 1));
                grayBrush = new LinearGradientBrush(gradientStops, new Point(0, 0), new Point(1, 0));
                grayBrush.Freeze();
                Channel1Fill = grayBrush;
                Channel2Fill = grayBrush;
                Channel1Mapping = 1;
                Channel2Mapping = 2;
                IsMirrored = true;
                Orientation = Orientation.Horizontal;
            }

            //. screen and position conversion
            public double ScreenLength
                => Math.Max((Orientation == Orientation.Vertical ? RenderSize.Height : RenderSize.Width) - 2d * Spacing, 0);

            /// <summary>
            /// Linear map from milliseconds to pixels. With StartPosition at its default 0,
            /// EndPosition 30000, ScreenLength 980 and Spacing 10, position 15000 gives 980 * 15000
            /// / 30000 + 10 = 500. An empty or inverted range returns just the start margin.
            /// </summary>
            public double PositionToScreen(long position)
            {
                var relativePosition = position - StartPosition;
                var relativeEnd = EndPosition - StartPosition;
                if (relativeEnd <= 0) return Spacing;
                return ScreenLength * relativePosition / relativeEnd + Spacing;
            }

            /// <summary>
            /// Inverse of PositionToScreen, rounded to whole milliseconds: location 500 gives
            /// round(490 * 30000 / 980) = 15000. A zero screen length returns 0 instead of dividing
            /// by zero.
            /// </summary>
            public long ScreenToPosition(double location)
            {
                if (ScreenLength == 0) return 0;
                var relativeEnd = (double)(EndPosition - StartPosition);
                var relativePosition = (long)Math.Round((location - Spacing) * relativeEnd / ScreenLength);
                return StartPosition + relativePosition;
            }
        }

        #endregion IRenderClient
    }
    //========================================================================================
}

/*
 * Draws each video frame directly into the native buffer of a video stream. GenerateImage is the
 * frame callback. It renders, in order, a black fill, the optional background scaled to the frame,
 * an optional header at top left, an optional footer at bottom right, and a centered timestamp
 * with frame number. The three properties are set before encoding and read on every frame.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation;


namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media
{
    public class TestVideoGenerator
    {
        public Bitmap BackgroundImage { get; set; }
        public String Header { get; set; }
        public String Footer { get; set; }


        public bool GenerateImage(VideoStream stream, IntPtr data, int bufferSize, MediaFoundation.Time time)
        {
            // Time is in 100-ns ticks. The remainder within the current second, divided by ticks
            // per frame, gives the frame number: at 25/1 fps a frame is 400000 ticks, so 2.36 s
            // leaves 3600000 and shows [09].
            var frame = $"  [{(time.Value % 10000000L) / (10000000L * stream.FramerateDenominator / stream.FramerateNumerator):00}]";
            // The timestamp uses TimeSpan general format followed by the frame index. The Bitmap
            // below wraps data without copying it. Its start pointer is the last row and its
            // stride is negative width*4, which flips the rows, so drawing lands in the buffer in
            // bottom-up row order at 4 bytes per pixel.
            var text = $"{time.TimeSpan:G}{frame}";

            /* create a bitmap using the buffer passed by the callback */
            using(Bitmap bitmap = new Bitmap(stream.Width, stream.Height, -stream.Width * 4, PixelFormat.Format32bppPArgb, data + (stream.Width * 4) * (stream.Height - 1)))
                using(var g = Graphics.FromImage(bitmap))
                {
                    // Clearing first keeps leftover buffer content from showing when no background
                    // is set.
                    g.Clear(Color.Black);
                    if(BackgroundImage != null)
                        g.DrawImage(BackgroundImage, 0, 0, stream.Width, stream.Height);
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;

                    if(Header != null)
                        using(var header = new Font("Segoe UI", stream.Width / 40))
                        {
                            // Header font size is Width/40 with integer division, 32 at 1280 wide,
                            // and the header sits Width/25 and Height/25 from the top-left corner.
                            var headerFormat = g.MeasureString(Header, header);
                            var headerRect = new RectangleF(stream.Width / 25, stream.Height / 25, headerFormat.Width, headerFormat.Height);
                            g.DrawString(Header, header, Brushes.WhiteSmoke, headerRect);
                        }

                    if(Footer != null)
                        using(var footer = new Font("Segoe UI", stream.Width / 40)) 
                        {
                            var footerFormat = g.MeasureString(Footer, footer);
                            // The footer is right- and bottom-aligned from its measured size with
                            // the same margins, so a long file name extends leftwards.
                            var footerRect = new RectangleF(stream.Width - stream.Width / 25 - footerFormat.Width, stream.Height - stream.Height / 25 - footerFormat.Height, footerFormat.Width, footerFormat.Height);
                            g.DrawString(Footer, footer, Brushes.WhiteSmoke, footerRect);
                        }


                    using(var font = new Font("Segoe UI", stream.Width / 25))
                    {
                        var mainFormat = g.MeasureString(text, font);
                        // Main text font size is Width/25, and the text is centered by subtracting
                        // half its measured size from the frame center.
                        var mainRect = new RectangleF(stream.Width / 2 - mainFormat.Width / 2, stream.Height / 2 - mainFormat.Height / 2, mainFormat.Width, mainFormat.Height);
                        g.DrawString(text, font, Brushes.WhiteSmoke, mainRect);
                    }
                }
            // Returns true after every drawn frame.
            return true;
        }
    }
}

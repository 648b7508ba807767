/*
 * Reads just enough of a PNG or JPEG stream to report the image type, pixel size and
 * pixels-per-inch resolution, without decoding any pixel data. FromStream tries the PNG chunk walk
 * first, then moves back to the saved position and tries the JPEG marker walk, so the stream must
 * support seeking. The PNG path reads chunk headers and keeps the IHDR and pHYs payloads. The JPEG
 * path lets ReadJpegSegments walk the markers and hands each segment to a callback that keeps the
 * frame header and the APP0 density block. Both paths fall back to 96 dpi flagged as estimated
 * when the file gives no absolute density, and multi-byte fields are read as big-endian through
 * ReadInt and ReadShort.
 */
using System;
using System.IO;
using System.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.Common.Text.Internal
{
    /// <summary>
    /// Immutable result holding type, size and resolution; instances are created only by the
    /// private readers through the private constructor, so callers get one from FromStream.
    /// </summary>
    public class ImageInformation
    {
        #region JifMarker (Private Enum)

        /// <summary>
        /// Enumerates JPEG markers corresponding to segments.
        /// </summary>
        /// <remarks>
        /// Detailed information regarding segments and markers
        /// can be found here: http://www.w3.org/Graphics/JPEG/jfif3.pdf
        /// </remarks>
        private enum JifMarker : byte
        {
            Invalid = 0,
            SOF0 = 192,
            SOF1 = 193,
            SOF2 = 194,
            SOF3 = 195,
            DHT = 196,
            SOF5 = 197,
            SOF6 = 198,
            SOF7 = 199,
            JPG = 200,
            SOF9 = 201,
            SOF10 = 202,
            SOF11 = 203,
            DAC = 204,
            SOF13 = 205,
            SOF14 = 206,
            SOF15 = 207,
            RST0 = 208,
            RST1 = 209,
            RST2 = 210,
            RST3 = 211,
            RST4 = 212,
            RST5 = 213,
            RST6 = 214,
            RST7 = 215,
            SOI = 216,
            EOI = 217,
            SOS = 218,
            DQT = 219,
            DNL = 220,
            DRI = 221,
            DHP = 222,
            EXP = 223,
            APP0 = 224,
            APP1 = 225,
            APP2 = 226,
            APP3 = 227,
            APP4 = 228,
            APP5 = 229,
            APP6 = 230,
            APP7 = 231,
            APP8 = 232,
            APP9 = 233,
            APP10 = 234,
            APP11 = 235,
            APP12 = 236,
            APP13 = 237,
            APP14 = 238,
            APP15 = 239,
            JPG0 = 240,
            JPG1 = 241,
            JPG2 = 242,
            JPG3 = 243,
            JPG4 = 244,
            JPG5 = 245,
            JPG6 = 246,
            JPG7 = 247,
            JPG8 = 248,
            JPG9 = 249,
            JPG10 = 250,
            JPG11 = 251,
            JPG12 = 252,
            JPG13 = 253,
            COM = 254,
            TEM = 0x01,   // temporary private use for arithmetic coding
            /// <summary>
            /// Padding and Marker share the value 0xff, so a comparison against either one matches
            /// the same byte.
            /// </summary>
            Padding = 0xff, // No segment (padding or fill bytes)
            Marker = 0xff
         }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets information about an image contained in the specified stream.
        /// </summary>
        /// <param name="stream">The image stream.</param>
        public static ImageInformation FromStream(Stream stream)
        {
            Contract.RequiresNotNull(stream, "stream");

            // Saved because ReadPng consumes bytes even when the PNG signature does not match, and
            // the JPEG attempt must restart from the same place.
            long position = stream.Position;

            ImageInformation result = ReadPng(stream);

            if (result != null)
                return result;

            stream.Position = position;

            // Yields null when the data is neither a PNG nor a JPEG with one of the frame headers
            // ReadJpeg accepts.
            return ReadJpeg(stream);
        }

        /// <summary>
        /// Determines the image type by reading the beginning of the specified steam.
        /// </summary>
        /// <param name="stream">The image stream.</param>
        public static ImageType? GetImageType(Stream stream)
        {
            Contract.RequiresNotNull(stream, "stream");

            // Eight bytes cover the PNG signature, and the JPEG test uses only the first three.
            // The stream is left after the bytes read, not moved back.
            byte[] buffer = new byte[8];

            int read = stream.Read(buffer, 0, buffer.Length);

            if (IsPng(buffer, read))
                return ImageType.Png;

            if (IsJpeg(buffer, read))
                return ImageType.Jpeg;

            return null;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the type of the underlying image.
        /// </summary>
        public ImageType ImageType { get; }

        /// <summary>
        /// Gets the width of the underlying image in pixels.
        /// </summary>
        public int Width { get; }

        /// <summary>
        /// Gets the height of the underlying image in pixels.
        /// </summary>
        public int Height { get; }

        /// <summary>
        /// Gets the horizontal pixels-per-inch resolution of the underlying image.
        /// </summary>
        /// <remarks>
        /// Some images may not explicitly define the needed resolution and therefore should default to 96 dpi.
        /// </remarks>
        public double PixelsPerInchX { get; }

        /// <summary>
        /// Gets the vertical pixels-per-inch resolution of the underlying image.
        /// </summary>
        /// <remarks>
        /// Some images may not explicitly define the needed resolution and therefore should default to 96 dpi.
        /// </remarks>
        public double PixelsPerInchY { get; }

        /// <summary>
        /// Determines whether <see cref="ImageInformation.PixelsPerInchX"/> and <see cref="ImageInformation.PixelsPerInchY"/> should be treated as estimates.
        /// </summary>
        public bool IsPixelsPerInchEstimated { get; }

        #endregion

        #region Private Constructors

        private ImageInformation(ImageType imageType, int width, int height, double pixelsPerInchX, double pixelsPerInchY, bool isPixelsPerInchEstimated)
        {
            this.ImageType = imageType;
            this.Width = width;
            this.Height = height;
            this.PixelsPerInchX = pixelsPerInchX;
            this.PixelsPerInchY = pixelsPerInchY;
            this.IsPixelsPerInchEstimated = isPixelsPerInchEstimated;
        }

        #endregion

        #region Overrides

        public override string ToString()
        {
            // The asterisk marks an estimated resolution; for example, a PNG without a pHYs chunk
            // gives "Png 640x480 (96x96)*".
            string suffix = IsPixelsPerInchEstimated ? "*" : string.Empty;

            return $"{ImageType} {Width}x{Height} ({PixelsPerInchX}x{PixelsPerInchY}){suffix}";
        }

        #endregion

        #region Private Methods

        private static ImageInformation ReadPng(Stream stream)
        {
            // Used first for the signature and then reused for every 8-byte chunk header.
            byte[] buffer = new byte[8];

            int read = stream.Read(buffer, 0, buffer.Length);

            if (!IsPng(buffer, read))
                return null;

            byte[] ihdr = null;
            byte[] phys = null;

            while (true)
            {
                // A chunk header is a 4-byte big-endian data length followed by a 4-byte type
                // name. A short read, such as at the end of the stream, ends the scan.
                read = stream.Read(buffer, 0, buffer.Length);

                if (read != 8)
                    break;

                int count = ReadInt(buffer, 0);

                // A length with its top bit set reads as negative, and the scan stops there.
                if (count < 0)
                    break;

                string signature = Encoding.ASCII.GetString(buffer, 4, 4);

                // Only these two chunk types are kept. If either appears again, the later payload
                // replaces the earlier one.
                if (signature == "IHDR")
                {
                    if (count != 13)
                        return null; // The IHDR chunk must contain exactly 13 bytes.

                    ihdr = new byte[count];

                    read = stream.Read(ihdr, 0, ihdr.Length);

                    if (read != count)
                        return null;

                    // The data has already been consumed, so the skip below moves past only the
                    // 4-byte CRC.
                    count = 0;
                }
                else if (signature == "pHYs")
                {
                    if (count != 9)
                        return null; // The pHYs chunk must contain exactly 9 bytes.

                    phys = new byte[count];

                    read = stream.Read(phys, 0, phys.Length);

                    if (read != count)
                        return null;

                    count = 0;
                }

                stream.Position += count + 4; // Move ahead to skip the data and CRC32 value.
            }

            if (ihdr == null)
                return null;

            // IHDR starts with the width and then the height, each a big-endian 32-bit value; zero
            // or negative values make the result null.
            int width = ReadInt(ihdr, 0);
            int height = ReadInt(ihdr, 4);

            if (width <= 0 || height <= 0)
                return null;

            const double PngDpi = 96;

            double pixelsPerInchX = PngDpi;
            double pixelsPerInchY = PngDpi;
            bool isPixelsPerInchEstimated = true;
            
            if (phys != null)
            {
                int x = ReadInt(phys, 0);
                int y = ReadInt(phys, 4);

                if (x > 0 && y > 0)
                {
                    byte unit = phys[8]; // 0 stands for unspecified (aspect ratio only), 1 for meter.

                    if (unit == 0)
                    {
                        // Only the aspect ratio is known, so it is scaled around 96 dpi; for
                        // example, x=2, y=1 gives an average of 1.5, so X=96*2/1.5=128 and
                        // Y=96*1/1.5=64. The result stays an estimate.
                        double averageDpi = (x + y) / 2d;

                        pixelsPerInchX = PngDpi * x / averageDpi;
                        pixelsPerInchY = PngDpi * y / averageDpi;
                    }
                    else if (unit == 1)
                    {
                        // Pixels per meter times 0.0254 meters per inch; for example, 3780 gives
                        // 96.012.
                        pixelsPerInchX = x * 0.0254;
                        pixelsPerInchY = y * 0.0254;
                        isPixelsPerInchEstimated = false;
                    }
                }
            }

            return new ImageInformation(ImageType.Png, width, height, pixelsPerInchX, pixelsPerInchY, isPixelsPerInchEstimated);
        }

        private static bool IsPng(byte[] buffer, int read)
        {
            // Checks the fixed eight-byte PNG signature and also requires that all eight bytes
            // were actually read.
            return
                buffer != null &&
                read >= 8 &&
                buffer.Length >= 8 &&
                buffer[0] == 0x89 &&
                buffer[1] == 0x50 &&
                buffer[2] == 0x4E &&
                buffer[3] == 0x47 &&
                buffer[4] == 0x0D &&
                buffer[5] == 0x0A &&
                buffer[6] == 0x1A &&
                buffer[7] == 0x0A;
        }

        private static ImageInformation ReadJpeg(Stream stream)
        {
            byte[] frame = null;
            byte[] app = null;

            // The callback gets the marker, the segment length (0 for standalone markers) and a
            // reader positioned at the length field. Returning false stops the walk.
            ReadJpegSegments(stream, (segment, size, reader) =>
            {
                if (segment == JifMarker.SOF0 || segment == JifMarker.SOF1 || segment == JifMarker.SOF2)
                {
                    // Because the reader starts at the length field, the 8 bytes are the length
                    // (0-1), sample precision (2), height (3-4), width (5-6) and component count
                    // (7). Only these three frame types are read, and other SOF markers are
                    // skipped like any other segment.
                    byte[] buffer = reader(8);

                    if (buffer.Length != 8)
                        return false;

                    frame = buffer;
                }
                else if (segment == JifMarker.APP0)
                {
                    // 16 bytes from the length field: a five-byte identifier at offsets 2 to 6,
                    // the version at 7-8, the unit at 9, and the horizontal and vertical densities
                    // at 10-11 and 12-13.
                    byte[] buffer = reader(16);

                    if (buffer.Length != 16)
                        return false;

                    // An APP0 segment is kept only if its identifier bytes match. Other APP0
                    // segments are ignored, and the walk goes on.
                    if (buffer[2] == 0x4A && buffer[3] == 0x46 && buffer[4] == 0x49 && buffer[5] == 0x46 && buffer[6] == 0x00)
                        app = buffer;
                }

                // Once both pieces are found, the walk stops early instead of scanning the rest of
                // the file.
                if (app != null && frame != null)
                    return false;

                return true;
            });

            // Without a frame header there is no size, so the result is null even if an APP0
            // density was found.
            if (frame == null)
                return null;

            // Width is at offset 5 and height at offset 3; for example, frame bytes 01 E0 at
            // offset 3 give a height of 480.
            int width = ReadShort(frame, 5);
            int height = ReadShort(frame, 3);

            const double JpegDpi = 96;

            double pixelsPerInchX = JpegDpi;
            double pixelsPerInchY = JpegDpi;
            bool isPixelsPerInchEstimated = true;

            if (app != null)
            {
                int x = ReadShort(app, 10);
                int y = ReadShort(app, 12);

                if (x > 0 && y > 0)
                {
                    byte unit = app[9]; // 0 stands for no units (aspect ratio only), 1 DPI, 2 DPC.

                    if (unit == 0)
                    {
                        // Aspect ratio only, handled as in ReadPng: x=1, y=1 keeps 96x96 and the
                        // result stays an estimate.
                        double averageDpi = (x + y) / 2d;

                        pixelsPerInchX = JpegDpi * x / averageDpi;
                        pixelsPerInchY = JpegDpi * y / averageDpi;
                    }
                    else if (unit == 1)
                    {
                        pixelsPerInchX = x;
                        pixelsPerInchY = y;
                        isPixelsPerInchEstimated = false;
                    }
                    else if (unit == 2)
                    {
                        // Dots per centimeter times 2.54 centimeters per inch; for example, 38
                        // gives 96.52.
                        pixelsPerInchX = x * 2.54;
                        pixelsPerInchY = y * 2.54;
                        isPixelsPerInchEstimated = false;
                    }
                }
            }

            return new ImageInformation(ImageType.Jpeg, width, height, pixelsPerInchX, pixelsPerInchY, isPixelsPerInchEstimated);
        }

        private static void ReadJpegSegments(Stream stream, Func<JifMarker, int, Func<int, byte[]>, bool> action)
        {
            // All reads and position changes below go through this wrapper, not through the stream
            // directly.
            BufferedStream reader = new BufferedStream(stream);

            // JPEG Start-of-Image (SOI) marker: 0xFFD8

            if (reader.ReadByte() != 0xff)
                return;

            if (reader.ReadByte() != 0xd8)
                return;

            while (true)
            {
                // The 0xFF prefix of a marker maps to Padding and is skipped, so the next pass
                // reads the marker code itself. Runs of fill bytes are skipped the same way. The
                // end of the stream ends the walk.
                int nextByte = reader.ReadByte();
                
                if (nextByte < 0)
                    return;

                JifMarker marker = (JifMarker)(byte)nextByte;

                if (marker == JifMarker.Padding)
                    continue;

                if (marker == JifMarker.Padding)
                    continue;

                // Segment length as stored, including its own two length bytes; it stays 0 for
                // standalone markers.
                int count = 0;

                // Right after the marker code, which is where the length field begins.
                long position = reader.Position;

                if (!IsStandAloneMarker(marker))
                {
                    // Decode segment length:

                    nextByte = reader.ReadByte();

                    if (nextByte < 0)
                        return;

                    // The length is big-endian: bytes 0x00 0x10 give 16.
                    count = nextByte << 8;

                    nextByte = reader.ReadByte();

                    if (nextByte < 0)
                        return;

                    count += nextByte;

                    // We need to put the stream back to the beginning of the segment in case the action delegate wants to read the segment data itself.
                    
                    reader.Position -= 2;
                }

                // The action may read any amount through the delegate, because the position is
                // reset below in any case.
                if (!action(marker, count, size => reader.ReadBytes(size)))
                    break;

                // The stored length includes the two length bytes, so this lands on the next
                // marker's 0xFF; for example, an APP0 length of 16 at position p moves to p+16.
                reader.Position = position + count; // Move to the beginning of the next segment.

                if (marker == JifMarker.SOS) // SOS always marks the end of the header, find the next header.
                {
                    // The entropy-coded data after SOS has no length field, so it is scanned byte
                    // by byte. Only 0xFF followed by a byte that is neither 0xFF, 0x00 nor a
                    // restart marker counts as a marker. 0xFF00 is a stuffed data byte, restart
                    // markers belong to the scan, and repeated 0xFF bytes are fill.
                    while (true)
                    {
                        nextByte = reader.ReadByte();

                        if (nextByte < 0)
                            return;

                        marker = (JifMarker)(byte)nextByte;

                        if (marker != JifMarker.Padding)
                            continue;
                        
                        nextByte = reader.ReadByte();

                        if (nextByte < 0)
                            return;

                        marker = (JifMarker)(byte)nextByte;

                        if (marker == JifMarker.Padding)
                            continue;

                        if (marker == JifMarker.Padding)
                            continue;

                        if (marker == 0 || (marker >= JifMarker.RST0 && marker <= JifMarker.RST7))
                            continue;

                        break;
                    }

                    reader.Position -= 2; // Move back to the beginning of the new header

                    continue;
                }
            }
        }

        private static bool IsJpeg(byte[] buffer, int read)
        {
            // A JPEG begins with the start-of-image marker 0xFF 0xD8, followed by the 0xFF of the
            // next marker.
            return
                buffer != null &&
                read >= 3 &&
                buffer.Length >= 3 &&
                buffer[0] == 0xff &&
                buffer[1] == 0xd8 &&
                buffer[2] == 0xff;
        }

        /// <summary>
        /// Decides whether a marker is followed by a two-byte length field: true means no length,
        /// so ReadJpegSegments leaves the count at 0 and reads on from right after the marker.
        /// </summary>
        private static bool IsStandAloneMarker(JifMarker marker)
        {
            switch (marker)
            {
                // Invalid and the 0xFF fill byte carry no length and are stepped over.
                case JifMarker.Invalid:
                case JifMarker.Padding:
                    return true;

                case JifMarker.SOF0:
                case JifMarker.SOF1:
                case JifMarker.SOF2:
                case JifMarker.SOF3:
                case JifMarker.DHT:
                case JifMarker.SOF5:
                case JifMarker.SOF6:
                case JifMarker.SOF7:
                case JifMarker.JPG:
                case JifMarker.SOF9:
                case JifMarker.SOF10:
                case JifMarker.SOF11:
                case JifMarker.DAC:
                case JifMarker.SOF13:
                case JifMarker.SOF14:
                case JifMarker.SOF15:
                    return false;

                // Restart markers and the start and end of image markers carry no payload.
                case JifMarker.RST0:
                case JifMarker.RST1:
                case JifMarker.RST2:
                case JifMarker.RST3:
                case JifMarker.RST4:
                case JifMarker.RST5:
                case JifMarker.RST6:
                case JifMarker.RST7:
                case JifMarker.SOI:
                case JifMarker.EOI:
                    return true;

                // Start of scan, tables, application and comment segments all carry a length
                // field; for SOS, the entropy-coded data that follows is scanned separately.
                case JifMarker.SOS:
                case JifMarker.DQT:
                case JifMarker.DNL:
                case JifMarker.DRI:
                case JifMarker.DHP:
                case JifMarker.EXP:
                case JifMarker.APP0:
                case JifMarker.APP1:
                case JifMarker.APP2:
                case JifMarker.APP3:
                case JifMarker.APP4:
                case JifMarker.APP5:
                case JifMarker.APP6:
                case JifMarker.APP7:
                case JifMarker.APP8:
                case JifMarker.APP9:
                case JifMarker.APP10:
                case JifMarker.APP11:
                case JifMarker.APP12:
                case JifMarker.APP13:
                case JifMarker.APP14:
                case JifMarker.APP15:
                case JifMarker.JPG0:
                case JifMarker.JPG1:
                case JifMarker.JPG2:
                case JifMarker.JPG3:
                case JifMarker.JPG4:
                case JifMarker.JPG5:
                case JifMarker.JPG6:
                case JifMarker.JPG7:
                case JifMarker.JPG8:
                case JifMarker.JPG9:
                case JifMarker.JPG10:
                case JifMarker.JPG11:
                case JifMarker.JPG12:
                case JifMarker.JPG13:
                case JifMarker.COM:
                    return false;

                case JifMarker.TEM:
                    return true;

                default:
                    return false; // Unknown but valid markers are not standalone in the sense that they have a defined length
            }
        }

        private static int ReadInt(byte[] buffer, int offset)
        {
            // BitConverter uses the machine's byte order, so on little-endian machines the bytes
            // are swapped to read the buffer as big-endian: 00 00 02 80 gives 640.
            int value = BitConverter.ToInt32(buffer, offset);

            if (BitConverter.IsLittleEndian)
                return ToBigEndian(value);

            return value;
        }

        private static short ReadShort(byte[] buffer, int offset)
        {
            // Same as ReadInt for 16 bits: bytes 01 E0 give 480.
            short value = BitConverter.ToInt16(buffer, offset);

            if (BitConverter.IsLittleEndian)
                return ToBigEndian(value);

            return value;
        }

        private static short ToBigEndian(short value)
        {
            ushort unsigned = (ushort)value;

            // Swaps the two bytes: 0x1234 becomes 0x3412.
            uint front = (uint)unsigned & 0xff;
            uint end = (uint)(unsigned >> 8) & 0xff;

            return (short)((front << 8) | (end));
        }

        private static int ToBigEndian(int value)
        {
            int signed = value;

            // Reverses the four bytes: 0x11223344 becomes 0x44332211. Masking with 0xff drops the
            // sign bits that the arithmetic shift copies in when the value is negative.
            uint zero = (uint)(signed) & 0xff;
            uint one = (uint)(signed >> 8) & 0xff;
            uint two = (uint)(signed >> 16) & 0xff;
            uint three = (uint)(signed >> 24) & 0xff;

            return (int)(zero << 24 | one << 16 | two << 8 | three);
        }

        #endregion
    }
}

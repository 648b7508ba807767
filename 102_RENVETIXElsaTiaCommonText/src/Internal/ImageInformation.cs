/*
 * Reads only the header of a PNG or JPEG stream to learn pixel width, height and pixels per inch.
 * FromStream tries the PNG reader first, rewinds to the starting position, then tries the JPEG
 * reader. The PNG reader walks chunks looking for IHDR and pHYs. The JPEG reader walks marker
 * segments through ReadJpegSegments, with a callback that keeps the SOF0–SOF2 frame and the JFIF
 * APP0 segment. Resolution falls back to 96 by 96, marked as estimated, unless the file gives
 * absolute units; every multi-byte field is big-endian and goes through ReadInt or ReadShort.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System;
using System.IO;
using System.Text;

namespace RENVETIX.ElsaTia.Common.Text.Internal
{
    public class ImageInformation
    {
        public static ImageInformation FromStream(Stream stream)
        {
            Contract.RequiresNotNull(stream, nameof(stream));

            // The starting position is saved because ReadPng consumes bytes even when it returns
            // null, so the stream must be seekable.
            var position = stream.Position;
            var result = ReadPng(stream);
            if (result != null)
                return result;

            stream.Position = position;
            // Returns null when the bytes are neither a PNG nor a JPEG with an SOF0, SOF1 or SOF2
            // frame.
            return ReadJpeg(stream);
        }

        /// <summary>
        /// Reads up to 8 bytes and does not rewind, so the stream is left advanced by however many
        /// bytes were read. PNG needs all 8 signature bytes and JPEG needs 3; a shorter read or an
        /// unknown signature yields null.
        /// </summary>
        public static ImageType? GetImageType(Stream stream)
        {
            Contract.RequiresNotNull(stream, nameof(stream));

            var buffer = new byte[8];
            var read = stream.Read(buffer, 0, buffer.Length);

            if (IsPng(buffer, read)) return ImageType.Png;
            if (IsJpeg(buffer, read)) return ImageType.Jpeg;
            return null;
        }

        public ImageType ImageType { get; }
        public int Width { get; }
        public int Height { get; }
        
        public double PixelsPerInchX { get; }
        public double PixelsPerInchY { get; }
        /// <summary>
        /// False only when the file states resolution in absolute units; true for the 96 default
        /// and for values derived from an aspect ratio alone.
        /// </summary>
        public bool IsPixelsPerInchEstimated { get; }
        
        /// <summary>
        /// Private, so instances come only from ReadPng and ReadJpeg.
        /// </summary>
        ImageInformation(ImageType imageType,int width,int height,double pixelsPerInchX,double pixelsPerInchY,bool isPixelsPerInchEstimated)
        {
            ImageType = imageType;
            Width = width;
            Height = height;
            PixelsPerInchX = pixelsPerInchX;
            PixelsPerInchY = pixelsPerInchY;
            IsPixelsPerInchEstimated = isPixelsPerInchEstimated;
        }

        public override string ToString()
        {
            var estimated = IsPixelsPerInchEstimated ? "*" : string.Empty;
            // For example, a 200 by 100 PNG without pHYs gives "Png 200x100 (96x96)*"; the numbers
            // use the current culture's formatting.
            return string.Format("{0} {1}x{2} ({3}x{4}){5}", ImageType, Width, Height, PixelsPerInchX, PixelsPerInchY, estimated);
        }
        
        // see https://en.wikipedia.org/wiki/Portable_Network_Graphics#File_format
        
        static ImageInformation ReadPng(Stream stream)
        {
            var buffer = new byte[8];
            var read = stream.Read(buffer, 0, buffer.Length);
            if (!IsPng(buffer, read))
                return null;

            byte[] content = null;
            byte[] dimension = null;

            // Each chunk starts with a 4-byte big-endian data length and a 4-byte ASCII type, read
            // into the same 8-byte buffer. The walk ends at a short read (end of stream) or a
            // negative length, not at a particular chunk type.
            while ((read = stream.Read(buffer, 0, buffer.Length)) == buffer.Length)
            {
                var size = ReadInt(buffer, 0);
                if (size < 0)
                    break;

                var type = Encoding.ASCII.GetString(buffer, 4, 4);
                if (type == "IHDR")
                {
                    // A wrong IHDR length fails the whole read rather than skipping the chunk.
                    if (size != 13)
                        return null;
                    content = new byte[size];
                    read = stream.Read(content, 0, content.Length);
                    if (read != size)
                        return null;
                    // The data has already been read, so the skip below only has to pass the
                    // 4-byte CRC.
                    size = 0;
                }
                else if (type == "pHYs")
                {
                    if (size != 9)
                        return null;
                    dimension = new byte[size];
                    read = stream.Read(dimension, 0, dimension.Length);
                    if (read != size)
                        return null;
                    size = 0;
                }

                // Skips the chunk data plus its 4-byte CRC; for a 9-byte unknown chunk this moves
                // 13 bytes ahead.
                stream.Position += size + 4;
            }

            if (content == null)
                return null;

            // IHDR data begins with width and then height, each 4 bytes big-endian; non-positive
            // values reject the image.
            var width = ReadInt(content, 0);
            var height = ReadInt(content, 4);
            if (width <= 0 || height <= 0)
                return null;

            var ppix = 96d;
            var ppiy = 96d;
            var estimated = true;
            if (dimension != null)
            {
                // pHYs data is X pixels per unit (4 bytes), Y pixels per unit (4 bytes) and a
                // one-byte unit specifier.
                var ppux = ReadInt(dimension, 0);
                var ppuy = ReadInt(dimension, 4);
                if (ppux > 0 && ppuy > 0)
                {
                    var type = dimension[8];
                    // Unit 0 gives only an aspect ratio, so both axes are scaled so that their
                    // mean is 96. For example, 2 and 1 give ratio 1.5, so 128 by 64.
                    if (type == 0)
                    {
                        var ratio = (ppux + ppuy) / 2.0;
                        ppix = 96 * ppux / ratio;
                        ppiy = 96 * ppuy / ratio;
                    }
                    else if (type == 1)
                    {
                        // Unit 1 is pixels per metre and an inch is 0.0254 m, so 2835 becomes
                        // about 72.009.
                        ppix = ppux * 0.0254;
                        ppiy = ppuy * 0.0254;
                        estimated = false;
                    }
                }
            }

            return new ImageInformation(ImageType.Png, width, height, ppix, ppiy, estimated);
        }

        static bool IsPng(byte[] buffer, int read)
        {
            // read >= 8 makes sure the compared bytes actually came from the stream and are not
            // leftovers in the buffer.
            return buffer != null && read >= 8 && buffer.Length >= 8
                && buffer[0] == 0x89 && buffer[1] == 0x50 && buffer[2] == 0x4E && buffer[3] == 0x47
                && buffer[4] == 0x0D && buffer[5] == 0x0A && buffer[6] == 0x1A && buffer[7] == 0x0A;
        }

        static ImageInformation ReadJpeg(Stream stream)
        {
            byte[] frame = null;
            byte[] app = null;
            // The callback fills the captured frame and app arrays. Returning false stops the
            // walk, either on a short read or once both arrays are found.
            ReadJpegSegments(stream, (segment, size, reader) =>
            {
                switch (segment)
                {
                    case JifMarker.SOF0:
                    case JifMarker.SOF1:
                    case JifMarker.SOF2:
                        // The reader starts at the segment's length field, so bytes 0–1 are the
                        // length, 2 the sample precision, 3–4 the height and 5–6 the width.
                        var data = reader(8);
                        if (data.Length != 8)
                            return false;
                        frame = data;
                        break;

                    case JifMarker.APP0:
                        // APP0 bytes: 0–1 length, 2–6 identifier, 7–8 version, 9 units, 10–11 X
                        // density, 12–13 Y density.
                        var app0 = reader(16);
                        if (app0.Length != 16)
                            return false;
                        // Only an APP0 carrying the "JFIF" identifier with its terminating zero is
                        // kept; other APP0 segments are read and ignored.
                        if (app0[2] == 'J' && app0[3] == 'F' && app0[4] == 'I' && app0[5] == 'F' && app0[6] == 0x0)
                            app = app0;
                        break;
                }

                if (app != null && frame != null)
                    return false;

                return true;
            });

            // Only SOF0, SOF1 and SOF2 supply dimensions, so a file whose frame uses another SOF
            // marker gives null.
            if (frame == null)
                return null;

            var width = ReadShort(frame, 5);
            var height = ReadShort(frame, 3);

            var ppix = 96d;
            var ppiy = 96d;
            var estimated = true;

            if (app != null)
            {
                var ppux = ReadShort(app, 10);
                var ppuy = ReadShort(app, 12);
                if (ppux > 0 && ppuy > 0)
                {
                    var type = app[9];
                    // Unit 0 is an aspect ratio only and is scaled to a mean of 96, exactly as for
                    // PNG.
                    if (type == 0)
                    {
                        var ratio = (ppux + ppuy) / 2.0;
                        ppix = 96 * ppux / ratio;
                        ppiy = 96 * ppuy / ratio;
                    }
                    else if (type == 1)
                    {
                        // Unit 1 is already dots per inch and is used as stated.
                        ppix = ppux;
                        ppiy = ppuy;
                        estimated = false;
                    }
                    else if (type == 2)
                    {
                        // Unit 2 is dots per centimetre, so 28 becomes 71.12.
                        ppix = ppux * 2.54;
                        ppiy = ppuy * 2.54;
                        estimated = false;
                    }
                }
            }

            return new ImageInformation(ImageType.Jpeg, width, height, ppix, ppiy, estimated);
        }

        /// <summary>
        /// Marker codes that follow a 0xFF byte; Padding and Marker share 0xFF, and Invalid (0x00)
        /// is what follows a stuffed 0xFF inside scan data.
        /// </summary>
        enum JifMarker : byte
        {
            Invalid = 0x0,
            SOF0 = 0xC0,
            SOF1 = 0xC1,
            SOF2 = 0xC2,
            SOF3 = 0xC3,
            DHT = 0xC4,
            SOF5 = 0xC5,
            SOF6 = 0xC6,
            SOF7 = 0xC7,
            JPG = 0xC8,
            SOF9 = 0xC9,
            SOF10 = 0xCA,
            SOF11 = 0xCB,
            DAC = 0xCC,
            SOF13 = 0xCD,
            SOF14 = 0xCE,
            SOF15 = 0xCF,
            RST0 = 0xD0,
            RST1 = 0xD1,
            RST2 = 0xD2,
            RST3 = 0xD3,
            RST4 = 0xD4,
            RST5 = 0xD5,
            RST6 = 0xD6,
            RST7 = 0xD7,
            SOI = 0xD8,
            EOI = 0xD9,
            SOS = 0xDA,
            DQT = 0xDB,
            DNL = 0xDC,
            DRI = 0xDD,
            DHP = 0xDE,
            EXP = 0xDF,
            APP0 = 0xE0,
            APP1 = 0xE1,
            APP2 = 0xE2,
            APP3 = 0xE3,
            APP4 = 0xE4,
            APP5 = 0xE5,
            APP6 = 0xE6,
            APP7 = 0xE7,
            APP8 = 0xE8,
            APP9 = 0xE9,
            APP10 = 0xEA,
            APP11 = 0xEB,
            APP12 = 0xEC,
            APP13 = 0xED,
            APP14 = 0xEE,
            APP15 = 0xEF,
            JPG0 = 0xF0,
            JPG1 = 0xF1,
            JPG2 = 0xF2,
            JPG3 = 0xF3,
            JPG4 = 0xF4,
            JPG5 = 0xF5,
            JPG6 = 0xF6,
            JPG7 = 0xF7,
            JPG8 = 0xF8,
            JPG9 = 0xF9,
            JPG10 = 0xFA,
            JPG11 = 0xFB,
            JPG12 = 0xFC,
            JPG13 = 0xFD,
            COM = 0xFE,
            TEM = 0x01,
            Padding = 0xFF,
            Marker = 0xFF
        }

        /// <summary>
        /// The callback receives the marker, the segment length (which counts its own two bytes, 0
        /// for stand-alone markers) and a reader that starts at the length field. The walk ends
        /// when the callback returns false or the stream runs out.
        /// </summary>
        static void ReadJpegSegments(Stream stream, Func<JifMarker, int, Func<int, byte[]>, bool> action)
        {
            var bs = new BufferedStream(stream);
            // The stream must start with SOI at its current position; otherwise no segment is
            // reported.
            if (bs.ReadByte() != 0xFF) return;
            if (bs.ReadByte() != 0xD8) return;

            while (true)
            {
                var next = bs.ReadByte();
                if (next < 0) return;
                var segment = (JifMarker)(byte)next;

                // The 0xFF prefix and any fill bytes are skipped here, so the next non-0xFF byte
                // is taken as the marker code.
                if (segment == JifMarker.Padding)
                    continue;

                var length = 0;
                // This is the offset just past the marker code, where the length field of a
                // non-stand-alone segment begins.
                var position = bs.Position;
                if (!IsStandAloneMarker(segment))
                {
                    next = bs.ReadByte();
                    if (next < 0) return;
                    length = next << 8;
                    next = bs.ReadByte();
                    if (next < 0) return;
                    length += next;
                    // Steps back so the callback's reader begins at the length field, matching the
                    // offsets the callback uses.
                    bs.Position -= 2;
                }

                if (!action(segment, length, size => bs.ReadBytes(size)))
                    return;
                // Because the length includes its own two bytes, this lands on the next marker;
                // APP0 with length 16 moves 16 bytes past the saved position, and stand-alone
                // markers stay in place.
                bs.Position = position + length;

                // Entropy-coded data follows SOS. It is scanned until 0xFF is followed by a byte
                // other than 0xFF, 0x00 or a restart marker. A 0xFF 0x00 pair is a stuffed data
                // byte and a restart marker belongs to the scan, so neither is a marker here.
                // The stream then steps back 2 bytes so the outer loop reads the marker again.
                if (segment == JifMarker.SOS)
                {
                    while (true)
                    {
                        next = bs.ReadByte();
                        if (next < 0) return;
                        segment = (JifMarker)(byte)next;
                        if (segment != JifMarker.Padding)
                            continue;
                        next = bs.ReadByte();
                        if (next < 0) return;
                        segment = (JifMarker)(byte)next;
                        if (segment == ImageInformation.JifMarker.Padding)
                            continue;
                        if (segment == ImageInformation.JifMarker.Invalid || (segment >= JifMarker.RST0 && segment <= JifMarker.RST7))
                            continue;
                        bs.Position -= 2;
                        break;
                    }
                }
            }
        }

        static bool IsJpeg(byte[] buffer, int read)
        {
            // A JPEG starts with SOI (0xFF 0xD8) followed by the 0xFF of the next marker.
            return buffer != null && read >= 3 && buffer.Length >= 3
                && buffer[0] == 0xFF && buffer[1] == 0xD8 && buffer[2] == 0xFF;
        }

        /// <summary>
        /// Stand-alone markers carry no length field, so ReadJpegSegments reads no length for them.
        /// </summary>
        static bool IsStandAloneMarker(JifMarker marker)
        {
            switch (marker)
            {
                case JifMarker.Invalid:
                case JifMarker.Padding:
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
                case JifMarker.TEM:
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
            }
            // Codes outside the enum, such as 0x02 to 0xBF, end up here and are treated as having
            // a length field.
            return false;
        }

        /// <summary>
        /// BitConverter uses machine byte order, so on little-endian hosts the bytes are swapped to
        /// honour the file's big-endian order; for example, bytes 00 00 01 2C give 300.
        /// </summary>
        static int ReadInt(byte[] buffer, int offset)
        {
            var value = BitConverter.ToInt32(buffer, offset);
            if (BitConverter.IsLittleEndian)
                value = ToBigEndian(value);
            return value;
        }

        static short ReadShort(byte[] buffer, int offset)
        {
            var value = BitConverter.ToInt16(buffer, offset);
            if (BitConverter.IsLittleEndian)
                value = ToBigEndian(value);
            return value;
        }

        /// <summary>
        /// Swaps the two bytes, so 0x2C01 becomes 0x012C; going through ushort keeps sign bits from
        /// spreading into the shift.
        /// </summary>
        static short ToBigEndian(short value)
        {
            var uvalue = (uint)(ushort)value;
            var one = uvalue & 0xFF;
            uvalue = uvalue >> 8;
            var two = uvalue & 0xFF;
            var big = (one << 8) | two;
            return (short)big;
        }

        /// <summary>
        /// Reverses all four bytes, so 0x2C010000 becomes 0x0000012C.
        /// </summary>
        static int ToBigEndian(int value)
        {
            var uvalue = (uint)value;
            var one = uvalue & 0xFF;
            uvalue = uvalue >> 8;
            var two = uvalue & 0xFF;
            uvalue = uvalue >> 8;
            var three = uvalue & 0xFF;
            uvalue = uvalue >> 8;
            var four = uvalue & 0xFF;
            var big = (one << 24) | (two << 16) | (three << 8) | (four);
            return (int)big;
        }
    }
}

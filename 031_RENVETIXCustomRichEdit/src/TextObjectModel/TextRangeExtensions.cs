namespace RENVETIX.CustomRichEdit.TextObjectModel
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Text;

    /// <summary>
    /// Steps of the text object model that the rich edit control and the RTF loader take on a text
    /// range, each in terms of the range's own methods.
    /// </summary>
    public static class TextRangeExtensions
    {
        private const ushort VT_UNKNOWN = 13;
        private const ushort VT_BYREF = 0x4000;

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalLock(IntPtr hMem);
        [DllImport("kernel32.dll")]
        private static extern bool GlobalUnlock(IntPtr hMem);
        [DllImport("kernel32.dll")]
        private static extern UIntPtr GlobalSize(IntPtr hMem);
        [DllImport("ole32.dll")]
        private static extern void ReleaseStgMedium(ref STGMEDIUM pmedium);

        /// <summary>
        /// Whether the range holds no character (start and end are the same position).
        /// </summary>
        public static bool IsEmpty(this ITextRange range)
        {
            return range.Start == range.End;
        }

        /// <summary>
        /// Collapses the range to an insertion point at its end (tomEnd).
        /// </summary>
        public static void CollapseToEnd(this ITextRange range)
        {
            range.Collapse((int)TomBoolean.False);
        }

        /// <summary>
        /// Sets the range to the whole paragraph with the given number, counted from 1 at the start
        /// of the story.
        /// </summary>
        public static void SetToParagraph(this ITextRange range, int paragraphNumber)
        {
            range.SetIndex(TomUnit.Paragraph, paragraphNumber, 1);
        }

        /// <summary>
        /// Widens the range to whole paragraphs; returns the number of characters added.
        /// </summary>
        public static int ExpandParagraph(this ITextRange range)
        {
            return range.Expand(TomUnit.Paragraph);
        }

        /// <summary>
        /// Moves the start to the start of the next paragraph (the end follows where the start
        /// passes it). False when there is no paragraph to move to.
        /// </summary>
        public static bool MoveStartOneParagraphDown(this ITextRange range)
        {
            return range.MoveStart(TomUnit.Paragraph, 1) == 1;
        }

        /// <summary>
        /// The number of the paragraph that holds the start of the range, counted from 1.
        /// </summary>
        public static int GetParagraphNumber(this ITextRange range)
        {
            return range.GetIndex(TomUnit.Paragraph);
        }

        /// <summary>
        /// Runs the action on a copy of the range, so that the range itself does not move, and
        /// releases the copy afterwards.
        /// </summary>
        public static void WithTextRangeCloneDo(this ITextRange range, Action<ITextRange> action)
        {
            var clone = range.Duplicate;
            try
            {
                action(clone);
            }
            finally
            {
                Marshal.ReleaseComObject(clone);
            }
        }

        /// <summary>
        /// The range as RTF: ITextRange.Copy hands the range to a data object (a VARIANT of type
        /// VT_UNKNOWN | VT_BYREF keeps the clipboard out of it), whose "Rich Text Format" data is
        /// read from global memory. Null when the range gives no RTF.
        /// </summary>
        public static string GetContentAsRTF(this ITextRange range)
        {
            var slot = Marshal.AllocHGlobal(IntPtr.Size);
            try
            {
                Marshal.WriteIntPtr(slot, IntPtr.Zero);
                var variant = new OleVariant { vt = VT_UNKNOWN | VT_BYREF, data1 = slot };
                range.Copy(ref variant);
                var unknown = Marshal.ReadIntPtr(slot);
                if (unknown == IntPtr.Zero) return null;
                try
                {
                    var dataObject = Marshal.GetObjectForIUnknown(unknown) as IDataObject;
                    if (dataObject == null) return null;
                    var format = new FORMATETC
                    {
                        cfFormat = (short)System.Windows.Forms.DataFormats.GetFormat(System.Windows.Forms.DataFormats.Rtf).Id,
                        dwAspect = DVASPECT.DVASPECT_CONTENT,
                        lindex = -1,
                        tymed = TYMED.TYMED_HGLOBAL,
                    };
                    dataObject.GetData(ref format, out var medium);
                    try
                    {
                        var data = GlobalLock(medium.unionmember);
                        if (data == IntPtr.Zero) return null;
                        try
                        {
                            var bytes = new byte[(int)GlobalSize(medium.unionmember)];
                            Marshal.Copy(data, bytes, 0, bytes.Length);
                            // RTF is 7-bit text (other characters are escaped), read byte for byte; the data
                            // ends with a terminating zero.
                            var length = Array.IndexOf(bytes, (byte)0);
                            return Encoding.Latin1.GetString(bytes, 0, length < 0 ? bytes.Length : length);
                        }
                        finally { GlobalUnlock(medium.unionmember); }
                    }
                    finally { ReleaseStgMedium(ref medium); }
                }
                finally { Marshal.Release(unknown); }
            }
            catch (COMException)
            {
                return null;
            }
            finally
            {
                Marshal.FreeHGlobal(slot);
            }
        }
    }
}

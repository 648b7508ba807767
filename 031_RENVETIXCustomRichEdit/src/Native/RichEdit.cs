/*
 * Abstract WinForms control that hosts a native rich edit window and adds document loading, a
 * cached text length, line queries and rendering of embedded objects. A subclass supplies the
 * window class through ClassInformation. The code reaches the native control in two ways. It sends
 * EM_ messages with marshalled format structures, or it fetches the control's OLE object with
 * EM_GETOLEINTERFACE and queries it for IRichEditOle or a Text Object Model document inside a
 * scoped callback that releases the raw pointers afterwards. The loading paths register the OLE
 * callback and raise the text limit before inserting content, then call OnChanged so the cached
 * length is recomputed. Plain text is written in runs, and the character format changes wherever
 * the default font descriptor cannot handle a character.
 */
using RENVETIX.ElsaTia.Com.Ole;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.CustomRichEdit.Native
{
    using Callback;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using RENVETIX.CustomRichEdit.NativeAPIs;
    using RENVETIX.CustomRichEdit.TextObjectModel;
    
    /// <summary>
    /// CreateParams reads ClassInformation when the handle is created, so the subclass's window
    /// class must be available by then.
    /// </summary>
    public abstract class RichEdit : Control
    {
        protected const int EM_SETCHARFORMAT = 1092;
        protected const int EM_GETCHARFORMAT = 1082;
        protected const int EM_GETOLEINTERFACE = 1084;
        protected const int EM_SETOLECALLBACK = 1094;
        protected const int EM_EXLIMITTEXT = 1077;
        protected const int EM_EXLINEFROMCHAR = 1078;
        protected const int EM_LINEINDEX = 187;
        protected const int EM_SETPARAFORMAT = 1095;
        protected const int EM_GETPARAFORMAT = 1085;
        /// <summary>
        /// Non-null after InitOleCallback has registered a callback, so later calls return without
        /// registering again.
        /// </summary>
        private OleCallback oleCallback = null;

        /// <summary>
        /// The CHARFORMAT is marshalled in both directions, so EM_GETCHARFORMAT can fill the passed
        /// object and EM_SETCHARFORMAT can read it.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int SendMessage(HandleRef hWnd, int msg, int wParam, [In, Out, MarshalAs(UnmanagedType.LPStruct)] CHARFORMAT lParam);

        public abstract RichEditInformation ClassInformation { get; }

        /// <summary>
        /// While set, StreamInCallback returns 1 instead of copying data.
        /// </summary>
        public bool Canceled = false;
        protected const int EM_STREAMIN = 1097;
        protected const int EM_STREAMOUT = 1098;
        /// <summary>
        /// Progress counters for Load(Stream). They are reset to the stream length and 0 before
        /// EM_STREAMIN, and BytesRead grows by each chunk StreamInCallback copies.
        /// </summary>
        public long BytesToBeRead = 0;
        public long BytesRead = 0;
        /// <summary>
        /// Null until first read or OnChanged. It is filled from the End of a range spanning the
        /// whole document.
        /// </summary>
        private int? _TextLength = null;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int SendMessage(HandleRef hWnd, int msg, int wParam, [In, Out, MarshalAs(UnmanagedType.LPStruct)] PARAFORMAT2 lParam);

        static CHARFORMAT GetNewCharFormat()
        {
            var charFormat = new CHARFORMAT();
            return charFormat;
        }

        private CHARFORMAT GetCharFormat()
        {
            return this.GetCharFormat(true);
        }

        /// <summary>
        /// wParam is 1 for the selection and 0 otherwise. The control fills the passed structure,
        /// which is then returned.
        /// </summary>
        private CHARFORMAT GetCharFormat(bool forSelection)
        {
            var charFormat = GetNewCharFormat();
            var result = SendMessage(new HandleRef(this, Handle), EM_GETCHARFORMAT, forSelection ? 1 : 0, charFormat);
            return charFormat;
        }

        private bool SetCharFormat(CHARFORMAT cf)
        {
            return this.SetCharFormat(cf, true);
        }

        /// <summary>
        /// Returns true when the control's reply to EM_SETCHARFORMAT is nonzero.
        /// </summary>
        private bool SetCharFormat(CHARFORMAT cf, bool forSelection)
        {
            var result = SendMessage(new HandleRef(this, Handle), EM_SETCHARFORMAT, forSelection ? 1 : 0, cf);
            return result != 0;
        }

        /// <summary>
        /// Computed lazily on first access. If the computation leaves the cache unset, 0 is
        /// returned.
        /// </summary>
        public int TextLength
        {
            get
            {
                if (!_TextLength.HasValue)
                {
                    UpdateTextLength();
                }
                return _TextLength ?? default(int);
            }
        }
        private void UpdateTextLength()
        {

            WithTextRangeInterfaceForCompleteDocumentDo(tri =>
            {
                _TextLength = tri.End;
                return true;
            });
        }

        /// <summary>
        /// An empty document gives -1.
        /// </summary>
        public int LastIndex
        {
            get { return this.TextLength - 1; }
        }

        public int GetObjectCount()
        {
            int answer = 0;
            WithRichEditOleInterfaceDo(richEditOle =>
            {
                answer = richEditOle.GetObjectCount();
            });
            return answer;
        }
        /// <summary>
        /// Gets the OLE object with EM_GETOLEINTERFACE, queries it for IRichEditOle and runs action
        /// on the wrapper. Both raw pointers are released in nested finally blocks whether or not
        /// action throws. A 0 reply or a zero pointer at any step throws.
        /// </summary>
        private void WithRichEditOleInterfaceDo(Action<IRichEditOle> action)
        {
            object leoRaw;
            var result = this.SendMessage(EM_GETOLEINTERFACE, 0, out leoRaw);
            if (result == 0) throw new Exception("Message send EM_GETOLEINTERFACE failed.");
            // GetIUnknownForObject adds a reference, which the outer finally releases.
            var iuRet = Marshal.GetIUnknownForObject(leoRaw);
            if (iuRet == IntPtr.Zero)
                throw new COMException("GetIUnknownForObject for IRichEditOle failed.");
            try
            {
                IntPtr richOleInterfacePtr;
                var iid = typeof(IRichEditOle).GUID;
                // QueryInterface adds another reference, which the inner finally releases. Its
                // HRESULT is used only as the error code when the pointer comes back zero.
                result = Marshal.QueryInterface(iuRet, ref iid, out richOleInterfacePtr);

                if (richOleInterfacePtr == IntPtr.Zero)
                    throw new COMException("QueryInterface IID_IRichEditOle failed.", result);
                try
                {
                    var richEditOle = Marshal.GetObjectForIUnknown(richOleInterfacePtr) as IRichEditOle;
                    if (richEditOle == null)
                        throw new COMException("GetIUnknownForObject for IRichEditOle failed.");

                    action(richEditOle);
                }
                finally { Marshal.Release(richOleInterfacePtr); }
            }
            finally { Marshal.Release(iuRet); }
        }

        public void WithITextDocument(Action<ITextDocument> action)
        {
            WithITextDocument<ITextDocument>(this, action);
        }
        public void WithITextDocument2(Action<ITextDocument2> action)
        {
            WithITextDocument<ITextDocument2>(this, action);
        }

        /// <summary>
        /// Same sequence as WithRichEditOleInterfaceDo, but it queries the IID of TTextDocument, so
        /// this one helper serves both ITextDocument and ITextDocument2. Null arguments throw
        /// before any message is sent.
        /// </summary>
        private static void WithITextDocument<TTextDocument>(Control ctrl, Action<TTextDocument> action)
            where TTextDocument : class, ITextDocument
        {
            if (ctrl == null) throw new ArgumentNullException("ctrl");
            if (action == null) throw new ArgumentNullException("action");
            object textDocument = null;
            var result = ctrl.SendMessage(EM_GETOLEINTERFACE, 0, out textDocument);
            if (result == 0) throw new Exception("Message send EM_GETOLEINTERFACE failed.");
            var iuRet = Marshal.GetIUnknownForObject(textDocument);
            if (iuRet == IntPtr.Zero)
                throw new COMException("GetIUnknownForObject for IRichEditOle failed.");
            try
            {
                IntPtr textDocumentQueryInterface;
                // The IID comes from the Guid declared on the interop interface type.
                var iid = typeof(TTextDocument).GUID;
                result = Marshal.QueryInterface(iuRet, ref iid, out textDocumentQueryInterface);

                if (textDocumentQueryInterface == IntPtr.Zero)
                    throw new COMException("QueryInterface IID_ITextDocument failed.", result);
                try
                {
                    var itextDocument = Marshal.GetObjectForIUnknown(textDocumentQueryInterface) as TTextDocument;
                    if (itextDocument == null)
                        throw new COMException("GetIUnknownForObject for ITextDocument failed.");

                    action(itextDocument);
                }
                finally { Marshal.Release(textDocumentQueryInterface); }
            }
            finally { Marshal.Release(iuRet); }
        }

        /// <summary>
        /// Swaps in the subclass's window class so the handle is created as the native rich edit
        /// window. It also ORs an extra bit onto the base style.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ClassName = ClassInformation.ClassName;
                cp.Style = cp.Style | 4;
                return cp;
            }
        }
        ~RichEdit()
        {
            ReleaseOleCallback();
            this.Dispose();
        }

        /// <summary>
        /// Registers a new OleCallback with EM_SETOLECALLBACK, passing the IRichEditOleCallback
        /// pointer obtained by QueryInterface. Returns false if a callback is already registered.
        /// It also returns false if the reply is not positive, and then clears the field so a later
        /// call can retry. The loading methods call it without checking the result.
        /// </summary>
        public bool InitOleCallback()
        {
            if (oleCallback != null) return false;

            oleCallback = new OleCallback(this);
            int cookie;
            var oleCallbackIUnknown = Marshal.GetIUnknownForObject(oleCallback);
      
            try
            {
                IntPtr oleCallbackPtr;
                var iid = typeof(IRichEditOleCallback).GUID;
                Marshal.QueryInterface(oleCallbackIUnknown, ref iid, out oleCallbackPtr);
                try
                {
                    cookie = this.SendMessage(EM_SETOLECALLBACK, 0, oleCallbackPtr);
                }
                finally { Marshal.Release(oleCallbackPtr); }
            }
            finally { Marshal.Release(oleCallbackIUnknown); }

            if (cookie <= 0)
            {
                this.oleCallback = null;
                return false;
            }

            return true;
        }

        private void ReleaseOleCallback()
        {
            this.oleCallback = null;
        }

        /// <summary>
        /// Callers pass the byte length of a file or stream, or the character count of a string.
        /// </summary>
        private void SetTextLimit(long textLimit)
        {
            this.SendMessage(EM_EXLIMITTEXT, 0, textLimit);
        }

        /// <summary>
        /// Opens the file through ITextDocument.Open instead of streaming it. A missing file
        /// returns false before the control is touched. The flag ORs 256 with 2 for a ".txt"
        /// extension and 1 for anything else. The comparison is case-sensitive, so "a.TXT" gets 1.
        /// </summary>
        public bool Open(FileInfo fi)
        {
            if (!fi.Exists) return false;

            InitOleCallback();
            SetTextLimit(fi.Length);
            // Held in an object variable because the interop Open takes the path by ref object.
            object file = fi.FullName;
            var docType = (fi.Extension == ".txt") ? 2 : 1;
            this.WithITextDocument(td => td.Open(ref file, 256 | docType, 0));
            OnChanged();
            return true;
        }

        private void OnChanged()
        {
            UpdateTextLength();
        }

        /// <summary>
        /// Load marshals this with StructureToPtr into unmanaged memory for EM_STREAMIN, so the
        /// field order must follow the native structure.
        /// </summary>
        protected struct EDITSTREAM
        {
            public IntPtr dwCookie;
            public uint dwError;
            public EditStreamCallback pfnCallback;
        }
        /// <summary>
        /// Called by the control during EM_STREAMIN with a buffer, the requested byte count cb, and
        /// pcb to receive how many bytes were supplied.
        /// </summary>
        protected delegate uint EditStreamCallback(IntPtr dwCookie, IntPtr pbBuff, int cb, IntPtr pcb);
        /// <summary>
        /// Source that StreamInCallback reads from. It is set by the Load overloads and closed at
        /// the end of Load(Stream).
        /// </summary>
        Stream CurrentStream = null;

        /// <summary>
        /// Opens the file and passes the stream to Load(Stream), which closes it.
        /// </summary>
        public bool Load(FileInfo fi, RichEditStreamFormat flags)
        {
            if (!fi.Exists) return false;
            CurrentStream = fi.OpenRead();
            return this.Load(CurrentStream, flags);
        }
        /// <summary>
        /// Streams the whole stream into the control in the format given by flags. The stream is
        /// closed in the finally whether streaming succeeds or not, so callers must not reuse it.
        /// Returns false if the unmanaged allocation yields zero.
        /// </summary>
        public bool Load(Stream str, RichEditStreamFormat flags)
        {
            CurrentStream = str;
            InitOleCallback();
            SetTextLimit(str.Length);
            try
            {
                var streamInfo = new EDITSTREAM();
                // StreamInCallback does not use the cookie and reads CurrentStream instead.
                streamInfo.dwCookie = Handle;
                streamInfo.pfnCallback = StreamInCallback;

                var structSize = Marshal.SizeOf(streamInfo);
                var structPtr = Marshal.AllocHGlobal(structSize);
                try
                {
                    if (structPtr == IntPtr.Zero) return false;

                    Marshal.StructureToPtr(streamInfo, structPtr, false);

                    BytesRead = 0;
                    BytesToBeRead = str.Length;
                    var result = this.SendMessage(EM_STREAMIN, (int)flags, structPtr);
                    // Keeps the delegate reachable until EM_STREAMIN has returned, because the
                    // native side holds only a function pointer to it.
                    GC.KeepAlive(streamInfo.pfnCallback);
                }
                finally { Marshal.FreeHGlobal(structPtr); }
            }
            finally
            {
                if (CurrentStream != null)
                {
                    CurrentStream.Close();
                }
            }
            OnChanged();
            return true;
        }
        /// <summary>
        /// Copies up to cb bytes from CurrentStream into pbBuff and writes the count to pcb. For
        /// example, cb 4096 with 1000 bytes left copies 1000 and writes 1000. At end of stream it
        /// writes 0. It returns 0 to continue and 1 when Canceled is set.
        /// </summary>
        uint StreamInCallback(IntPtr dwCookie, IntPtr pbBuff, int cb, IntPtr pcb)
        {
            if (Canceled) return 0x01;

            if (cb > 0)
            {
                var buffer = new byte[cb];

                var read = CurrentStream.Read(buffer, 0, cb);
                this.BytesRead += read;
                if (read > 0)
                {
                    Marshal.Copy(buffer, 0, pbBuff, read);
                }
                Marshal.WriteInt32(pcb, read);
            }
            return 0x00;
        }
        /// <summary>
        /// Picks the path by content, not by extension. Files starting with the RTF signature
        /// stream in as RTF. Anything else is decoded with Encoding.Default and inserted through
        /// Load(string).
        /// </summary>
        public bool Load(FileInfo fi)
        {
            var filePath = fi.FullName;
            if (DetectRtfHeader(fi))
            {
                RichEditStreamFormat flags = RichEditStreamFormat.Rtf;
                return this.Load(fi, flags);
            }
            else
            {
                if (!fi.Exists) return false;
                var allText = File.ReadAllText(fi.FullName, Encoding.Default);
                return this.Load(allText);
            }
        }

        /// <summary>
        /// True only if the first five bytes are the ASCII characters {\rtf. A missing file, a file
        /// shorter than five bytes or a short read gives false.
        /// </summary>
        private bool DetectRtfHeader(FileInfo fi)
        {
            if (fi == null || !fi.Exists) return false;
            byte[] expectedHeader = ASCIIEncoding.ASCII.GetBytes(new char[] { '{', '\\', 'r', 't', 'f' });
            if (fi.Length < expectedHeader.Length) return false;
            using (Stream str = fi.OpenRead())
            {
                var buffer = new byte[expectedHeader.Length];
                if (str.Read(buffer, 0, buffer.Length) != expectedHeader.Length) return false;
                return expectedHeader.SequenceEqual(buffer);
            }
        }

        /// <summary>
        /// True selects TOM insertion with per-run fonts. False streams the text as UTF-16 with the
        /// Text and Unicode flags.
        /// </summary>
        private bool loadUnicodePretty = true;

        /// <summary>
        /// Inserts at the current selection, starting from a CHARFORMAT built from
        /// SystemFonts.DefaultFont.
        /// </summary>
        public bool Load(string unicodeText)
        {
            if (!loadUnicodePretty)
            {
                return Load(new MemoryStream(Encoding.Unicode.GetBytes(unicodeText)), RichEditStreamFormat.Text | RichEditStreamFormat.Unicode);
            }

            InitOleCallback();
            SetTextLimit(unicodeText.Length);

            var defaultFont = SystemFonts.DefaultFont;
            var defaultCharFormat = CHARFORMAT.ForFont(defaultFont, 12);

            WithITextDocument(td => InsertWithRunDetection(td, defaultFont, defaultCharFormat, unicodeText));
            OnChanged();
            return true;
        }

        private void FirstAllWithCheckInsert(ITextDocument td, CHARFORMAT defaultCharFormat, string unicodeText)
        {
            var tr = td.Selection;
            var sr = new StringReader(unicodeText);
            string nextLine;
            while ((nextLine = sr.ReadLine()) != null)
            {
                var charIndex = tr.Start;
                this.SetCharFormat(defaultCharFormat);
                tr.Text = nextLine;
                tr.CollapseToEnd();
                tr.Text = "\r\n";
                tr.CollapseToEnd();
            }
        }

        /// <summary>
        /// Works in two passes. The first pass splits each line into runs tagged with a
        /// FontDescriptor. The second pass writes the runs at the selection and changes the format
        /// only when the descriptor changes. For a character the default cannot handle, it tries
        /// the last non-default descriptor, then other cached descriptors, and only then probes a
        /// new one with RetrieveFontDescriptor.
        /// </summary>
        private void InsertWithRunDetection(ITextDocument td, Font defaultFont, CHARFORMAT defaultCharFormat, string unicodeText)
        {
            var tr = td.Selection;

            this.SetCharFormat(defaultCharFormat);

            string nextLine;
            var sr = new StringReader(unicodeText);

            // Shared across lines, so a character covered by a cached descriptor is not probed
            // again.
            var descriptors = new List<FontDescriptor>();
            var defaultDescriptor = new FontDescriptor(defaultFont, defaultCharFormat);
            // Last non-default descriptor chosen. It persists across lines and is tried first.
            var oldDescriptor = null as FontDescriptor;

            var sections = new List<UnicodeRun[]>();
            while ((nextLine = sr.ReadLine()) != null)
            {
                // charIndex is the scan position. indexOfCharBehindLastHandled is where the
                // unemitted text begins, so insertRun emits nextLine from there up to charIndex.
                int charIndex = 0, indexOfCharBehindLastHandled = charIndex;
                var stateIsDefault = true;
                var lineRuns = new List<UnicodeRun>();
                var currentLineRun = new UnicodeRun(defaultDescriptor);
                // Closes the current run by taking the pending slice, appending CRLF if final, and
                // adding the run unless its text is empty. For example, the all-default line "ab"
                // yields one run "ab\r\n", and an empty line yields a run holding only CRLF.
                var insertRun = new Action<bool>((final) =>
                {
                    var txt = "";

                    if (charIndex > indexOfCharBehindLastHandled)
                        txt = nextLine.Substring(indexOfCharBehindLastHandled, charIndex - indexOfCharBehindLastHandled);

                    indexOfCharBehindLastHandled = charIndex;

                    // ReadLine strips line breaks, so every line, including the last, gets CRLF
                    // here.
                    if (final) txt += "\r\n";

                    if (string.IsNullOrEmpty(txt)) return;
                    currentLineRun.Text = txt;
                    lineRuns.Add(currentLineRun);
                });

                foreach (var ch in nextLine)
                {
                    var currentCharIsDefault = defaultDescriptor.SupportsCharacter(ch);

                    if (currentCharIsDefault && stateIsDefault)
                    {
                        charIndex++;
                        continue;
                    }
                    // Leaving a non-default run: emit it and start a default run at this
                    // character.
                    if (currentCharIsDefault)
                    {
                        insertRun(false);
                        currentLineRun = new UnicodeRun(defaultDescriptor);
                        stateIsDefault = true;
                        charIndex++;
                        continue;
                    }

                    if (stateIsDefault)
                    {
                        insertRun(false);
                    }
                    stateIsDefault = false;

                    // The pending slice is not emitted here, so consecutive characters served by
                    // oldDescriptor accumulate in one run.
                    if (oldDescriptor?.SupportsCharacter(ch) == true)
                    {
                        currentLineRun = new UnicodeRun(oldDescriptor);
                    }
                    else {
                        // If the default branch has just emitted, the slice is empty and this call
                        // adds nothing.
                        insertRun(false);
                        var matching = null as FontDescriptor;
                        foreach (var descriptor in descriptors)
                        {
                            // oldDescriptor was just found not to support ch.
                            if (descriptor == oldDescriptor) continue;
                            if (descriptor.SupportsCharacter(ch))
                            {
                                matching = descriptor;
                                break;
                            }
                        }
                        if (matching == null)
                        {
                            matching = RetrieveFontDescriptor(tr, ch, defaultCharFormat);
                            descriptors.Add(matching);
                        }
                        oldDescriptor = matching;

                        currentLineRun = new UnicodeRun(matching);
                    }
                    charIndex++;
                }

                insertRun(true);
                sections.Add(lineRuns.ToArray());
            }

            // lastDescriptor carries across lines, but the first run of each line always reapplies
            // its format.
            FontDescriptor lastDescriptor = null;
            foreach (var section in sections)
            {
                var isFirstInSection = true;
                foreach (var run in section)
                {
                    if (isFirstInSection || run.Descriptor != lastDescriptor)
                    {
                        isFirstInSection = false;
                        lastDescriptor = run.Descriptor;
                        // SetCharFormat acts on the selection, which is the collapsed insertion
                        // point tr, so the next text takes this format.
                        this.SetCharFormat(lastDescriptor.CharFormat);
                    }
                    tr.Text = run.Text;
                    // Collapsing makes the next run go after this one instead of replacing it.
                    tr.CollapseToEnd();
                }
            }
        }

        /// <summary>
        /// One slice of a line paired with the descriptor whose format it is written with.
        /// </summary>
        private class UnicodeRun
        {
            public FontDescriptor Descriptor { get; private set; }
            public string Text { get; set; }
            public CHARFORMAT CharFormat { get { return Descriptor.CharFormat; } }

            public UnicodeRun(FontDescriptor descriptor)
            {
                Descriptor = descriptor;
            }
        }

        /// <summary>
        /// Finds the format the control gives ch by inserting it at the end of range, reading the
        /// selection's format and deleting it again. Afterwards it restores the original bounds and
        /// reapplies the default format. At its call site range is the selection, so
        /// GetCharFormat(true) reads the inserted character.
        /// </summary>
        private FontDescriptor RetrieveFontDescriptor(ITextRange range, char ch, CHARFORMAT defaultCharFormat)
        {
            var originalStart = range.Start;
            var originalEnd = range.End;

            var restore = !range.IsEmpty();
            if (restore) range.CollapseToEnd();
            var start = range.Start;
            range.Text = ch.ToString();
            // Keeps the range starting at the inserted character so the format read covers exactly
            // that character.
            if (start != range.Start)
                range.Start = start;
            var charFormat = GetCharFormat(true);
            range.Text = "";
            range.Start = originalStart;
            range.End = originalEnd;
            SetCharFormat(defaultCharFormat);
            return new FontDescriptor(charFormat.AsFont(), charFormat);
        }

        private void CharByCharInsert(ITextDocument td, CHARFORMAT defaultCharFormat, string unicodeText)
        {
            var tr = td.Selection;
            var sr = new StringReader(unicodeText);
            string nextLine;
            while ((nextLine = sr.ReadLine()) != null)
            {
                for (var i = 0; i < nextLine.Length; i++)
                {
                    this.SetCharFormat(defaultCharFormat);
                    var ch = nextLine.Substring(i, 1);
                    tr.Text = ch;
                    tr.CollapseToEnd();
                }
                tr.Text = "\r\n";
                tr.CollapseToEnd();
            }
        }

        /// <summary>
        /// Returns true once action has run. The action's own return value does not change the
        /// result.
        /// </summary>
        public bool WithTextRangeInterfaceForCompleteDocumentDo(Func<ITextRange, bool> action)
        {
            bool done = false;
            this.WithITextDocument(td =>
            {
                var tr = td.Range(0, 0x3FFFFFFF);
                action(tr);
                done = true;
            });
            return done;
        }

        public bool LineBeginsWithIndex(int index)
        {
            var i = LineForIndex(index);
            var charIndex = StartIndexOfLine(i);
            return charIndex == index;
        }

        public int LineForIndex(int index)
        {
            var lineFromChar = this.SendMessage(EM_EXLINEFROMCHAR, 0, (uint)index);
            if (lineFromChar != 0) return lineFromChar;

            var lineFromChar2 = this.SendMessage(EM_EXLINEFROMCHAR, 0, (uint)index);
            if (lineFromChar != lineFromChar2)
            {
                Debug.WriteLine("inconsistent lineFromChar result {0} <> {1}", lineFromChar, lineFromChar2);
            }

            lineFromChar = this.SendMessage(EM_EXLINEFROMCHAR, 0, (uint)index);
            return lineFromChar;
        }
        public int StartIndexOfLine(int line)
        {
            var result = this.SendMessage(EM_LINEINDEX, line, 0u);
            if (result == 0 && line > 0)
                return -1;
            return result;
        }

        /// <summary>
        /// A non-negative argument is a character position: cp is set and -2 is passed as the
        /// index. A negative argument n selects object index -n-1, so -1 is object 0 and -3 is
        /// object 2. Returns null if GetObject reports a nonzero result.
        /// </summary>
        public RichEditObject GetObject(int charOrObjectIndex, RichEditOleGetInterfaces flags)
        {
            var objectInfo = new RichEditObject();
            var isCp = charOrObjectIndex >= 0;
            if (isCp)
            {
                objectInfo.cp = charOrObjectIndex;
                charOrObjectIndex = -2;
            }
            else
            {
                charOrObjectIndex = -charOrObjectIndex - 1;
            }
            WithRichEditOleInterfaceDo(richEditOle =>
            {
                var result = richEditOle.GetObject(charOrObjectIndex, objectInfo, flags);
                if (result != 0)
                {
                    objectInfo = null;
                }
            });
            return objectInfo;
        }

        public RichEditObject GetObject(int charOrObjectIndex)
        {
            return this.GetObject(charOrObjectIndex, RichEditOleGetInterfaces.OleObject);
        }

        /// <summary>
        /// Draws the object chosen as in GetObject into a white 24-bit bitmap via IViewObject.Draw,
        /// then saves it as a randomly named JPEG in dir. Returns null if there is no object, the
        /// object pointer is zero, or the object is not an IOleObject. The object pointer is
        /// released before returning.
        /// </summary>
        public FileInfo RenderBitmapForObject(int charOrObjectIndex, int scaleFactor, out Size originalSize, DirectoryInfo dir)
        {
            var ro = GetObject(charOrObjectIndex);
            originalSize = new Size();
            if (ro == null) return null;

            FileInfo result = null;
            if (ro.poleobj != IntPtr.Zero)
            {
                try
                {
                    var ioleobj = Marshal.GetObjectForIUnknown(ro.poleobj) as IOleObject;
                    if (ioleobj != null)
                    {
                        var x = Graphics.FromHwnd(IntPtr.Zero);
                        var dpiX = x.DpiX;
                        var dpiY = x.DpiY;

                        float ldpisx = scaleFactor * dpiX;
                        float ldpisy = scaleFactor * dpiY;

                        // For example, sizel.cx 5080 at 96 dpi with scaleFactor 2 gives 5080 * 192
                        // / 2540 = 384 pixels.
                        int width = (int)(ro.sizel.cx * ldpisx / 2540);
                        int height = (int)(ro.sizel.cy * ldpisy / 2540);

                        // Oversized results are capped with the aspect ratio kept: 1800x600
                        // becomes 900x300, and 600x2400 becomes 300x1200. scaleFactor becomes 1,
                        // so originalSize reports the capped size.
                        if (width > 900 || height > 1200)
                        {
                            if (width > height)
                            {
                                height = height * 900 / width;
                                width = 900;
                            }
                            else
                            {
                                width = width * 1200 / height;
                                height = 1200;
                            }
                            scaleFactor = 1;
                        }

                        // Zero sides get replaced so Bitmap receives positive sizes. Both zero
                        // gives 10x10; otherwise the zero side copies the other.
                        if (width == 0 || height == 0)
                        {
                            if (width == 0 && height == 0)
                            {
                                width = 10;
                                height = width;
                            }
                            else if (width == 0)
                            {
                                width = height;
                            }
                            else
                            {
                                height = width;
                            }
                        }


                        var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                        bitmap.SetResolution(ldpisx, ldpisy);
                        using (var grBitmap = Graphics.FromImage(bitmap))
                        {
                            var rc = new COMRECT(0, 0, bitmap.Width, bitmap.Height);
                            var hdc = IntPtr.Zero;
                            grBitmap.Clear(Color.White);
                            try
                            {
                                // The device context is released in finally, before the Graphics
                                // is disposed.
                                hdc = grBitmap.GetHdc();
                                var vo = ioleobj as IViewObject;
                                if (vo != null)
                                {
                                    try
                                    {
                                        vo.Draw((int)ro.dvaspect, -1, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, hdc, rc, null, IntPtr.Zero, 0);
                                    }
                                    catch (COMException)
                                    {
                                        //do nothing, leave it blank
                                    }
                                }
                            }
                            finally
                            {
                                if (hdc != IntPtr.Zero)
                                {
                                    grBitmap.ReleaseHdc(hdc);
                                }
                            }
                        }
                        result = new FileInfo(Path.Combine(dir.FullName, Guid.NewGuid().ToString("N") + ".jpg"));
                        bitmap.Save(result.FullName, ImageFormat.Jpeg);
                        // For example, a 384x384 bitmap rendered with scaleFactor 2 reports
                        // 192x192.
                        originalSize.Width = bitmap.Width / scaleFactor;
                        originalSize.Height = bitmap.Height / scaleFactor;
                    }
                }
                finally { Marshal.Release(ro.poleobj); }
            }

            return result;
        }
        /// <summary>
        /// Fills a fresh PARAFORMAT2 with EM_GETPARAFORMAT.
        /// </summary>
        public PARAFORMAT2 GetParaFormat()
        {
            var p = new PARAFORMAT2();
            var result = SendMessage(new HandleRef(this, Handle), EM_GETPARAFORMAT, 0, p);
            return p;
        }

        /// <summary>
        /// Returns true when the reply to EM_SETPARAFORMAT is nonzero.
        /// </summary>
        private bool SetParaFormat(PARAFORMAT2 paraFormat)
        {
            var result = SendMessage(new HandleRef(this, Handle), EM_SETPARAFORMAT, 0, paraFormat);
            return result != 0;
        }
    }
}

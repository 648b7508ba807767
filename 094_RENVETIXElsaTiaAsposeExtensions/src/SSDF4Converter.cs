/*
 * Turns a transcript file into timecoded transcription output. The input is rendered to HTML,
 * reduced to plain text, and scanned for timestamps in either the F4 form (#hh:mm:ss-n#) or the
 * Descript form ([hh:mm:ss]); timecodes and the text between them are fed in order into an
 * SSDF4TranscriptionToXML. Both public entry points render the HTML twice: first with an unknown
 * format so the timestamp style can be detected, then again with the detected format. Convert also
 * writes XML and reports through the callback, while ConvertWin returns millisecond positions. A
 * second analysis method reads the document through Aspose.Words directly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.IO;
using Aspose.Words;
using Aspose.Words.Lists;
using System.Text.RegularExpressions;
using Aspose.Words.Loading;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class SSDF4Converter : RENVETIXConverter
    {
        string outfile;
        HtmlConverter htmlConverter;
        public SSDF4Converter()
        {
            init();
            htmlConverter = new HtmlConverter();
        }
        /// <summary>
        /// The callback goes to both the base class and the HTML converter, so both report to the
        /// same receiver.
        /// </summary>
        public SSDF4Converter(IConverterCallback callback) : base(callback)
        {
            init();
            htmlConverter = new HtmlConverter(callback);
        }
        /// <summary>
        /// Fills three parallel arrays indexed by the integer value of TimestampFormat. Entry i of
        /// each array belongs to the format whose value is i, so the F4 and Descript enum values
        /// must match the array order.
        /// </summary>
        private void init() {
            outfile = null;
            // Each pattern wraps the whole timestamp in one capturing group, so Regex.Split keeps
            // matched timestamps as elements of its result.
            patterns = new String[2] { @"(#\d\d\:\d\d\:\d\d-\d#)", @"(\[\d\d\:\d\d\:\d\d\])" }; //F4 and Descript
            delimiters = new char[2] { '#', '[' };
            lengths = new int[2] { 12, 10 }; //length of the timestampts F4 and Descript
        }
        string[] patterns;
        char[] delimiters;
        int[] lengths;

        public enum ParserStates { NOTHINGSTATE, TIMECODESTATE, STRINGSTATE }

        /// <summary>
        /// The HTML is written twice to outfile.html. The first pass uses an unknown format only so
        /// that Analyze2 can detect the timestamp style; the second pass uses the detected format.
        /// The transcription built from the first pass is the one that gets written out.
        /// </summary>
        public void Convert(string infile, string outfile, TimestampFormat format = TimestampFormat.Unknown)
        {
            RENVETIXPureTextConverter thi = null;
            this.outfile = outfile;
            // Upper-casing makes the .txt check case-insensitive. Every other extension goes
            // through the HTML converter.
            string extension = Path.GetExtension(infile).ToUpper();
            string file = outfile + ".html";
            if (extension.Equals(".TXT"))
            {
                if (this.CallbackReceiver != null)
                {
                    thi = new RENVETIXPureTextConverter(this.CallbackReceiver);
                }
                else
                {
                    thi = new RENVETIXPureTextConverter();
                }
                thi.ParseText(infile, file);
                thi.ProcessResult(file, "", TimestampFormat.Unknown);
            }
            else
            {
                // When the HTML conversion returns false, ProcessResult is skipped, but Analyze2
                // below still reads the file.
                if (htmlConverter.Convert(infile, file, "", ""))
                {
                    htmlConverter.ProcessResult(file, "", TimestampFormat.Unknown);
                }
            }
            // format is passed by reference, so an Unknown argument comes back as the detected
            // style, or as F4 when no timestamp was found.
            SSDF4TranscriptionToXML transcription = this.Analyze2(file, ref format);
            if (thi != null)
            {
                thi.ParseText(infile, file);
                thi.ProcessResult(file, "", format);
            }
            else if (htmlConverter.Convert(infile, file, "", ""))
            {
                htmlConverter.ProcessResult(file, "", format);
            }
            // GenerateFiles and WriteXML both receive outfile without an extension. The callback
            // is then sent outfile.xml as the URL, followed by status 0.
            transcription.DocumentHeader = CreateHeader();
            transcription.GenerateFiles(outfile);
            transcription.WriteXML(outfile);
            if (this.CallbackReceiver != null)
            {
                this.CallbackReceiver.URL(outfile + ".xml");
                this.CallbackReceiver.Status(0);
            }
        }

        /// <summary>
        /// Works like Convert, but always uses the HTML converter and writes its HTML straight to
        /// outfile. It writes no XML, sends no callback, and returns the transcription's
        /// millisecond positions.
        /// </summary>
        public List<Tuple<int, int>> ConvertWin(string infile, string outfile, TimestampFormat format = TimestampFormat.Unknown)
        {
            if (htmlConverter.Convert(infile, outfile, "", ""))
            {
                htmlConverter.ProcessResult(outfile, "", TimestampFormat.Unknown);
            }
            SSDF4TranscriptionToXML transcription = this.Analyze2(outfile, ref format);
            if (htmlConverter.Convert(infile, outfile, "", ""))
            {
                htmlConverter.ProcessResult(outfile, "", format);
            }
            transcription.DocumentHeader = CreateHeader();
            transcription.GenerateFiles(outfile);
            return transcription.MillisecondsPositions;
        }

        /// <summary>
        /// Builds a transcription from an HTML file by reducing it to text with regular expressions
        /// instead of an HTML parser.
        /// </summary>
        private SSDF4TranscriptionToXML Analyze2(string infilePath, ref TimestampFormat format)
        {
            SSDF4TranscriptionToXML transcription = new SSDF4TranscriptionToXML();
            string sm = FindMediaFileUrl(infilePath);
            if (sm != null && sm.Length > 0)
            {
                transcription.MediaFile = sm;
            }

            string s = File.ReadAllText(infilePath);
            string patchedHtml = s;
            // Paragraph ends and <br ...> tags become \r so that line structure survives the tag
            // stripping. The <br pattern needs a space after br, so a bare <br> is removed by the
            // general tag rule and leaves no \r.
            Regex bt = new Regex(@"</p>", RegexOptions.IgnoreCase);
            patchedHtml = bt.Replace(patchedHtml, "\r");
            bt = new Regex(@"<br (.*?)>", RegexOptions.IgnoreCase);
            patchedHtml = bt.Replace(patchedHtml, "\r");
            // Singleline lets the head match span several lines, so title and style text do not
            // leak into the transcript. This must run before the generic tag removal, which would
            // strip only the tags and leave that text behind.
            bt = new Regex(@"<head(.*?)/head>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            patchedHtml = bt.Replace(patchedHtml, "");
            bt = new Regex(@"<(.*?)>", RegexOptions.IgnoreCase);
            patchedHtml = bt.Replace(patchedHtml, "");
            // Trims the \r characters left by the final paragraph ends so they do not count toward
            // textLength.
            while (patchedHtml.Length > 0 && patchedHtml[patchedHtml.Length - 1] == '\r')
            {
                patchedHtml = patchedHtml.Substring(0, patchedHtml.Length - 1);
            }

            // Detection counts matches of both styles across the whole text. A nonzero tie goes to
            // Descript, and no match at all leaves Unknown, which the next step turns into F4.
            if (format == TimestampFormat.Unknown)
            {
                Regex f = new Regex(patterns[(int)TimestampFormat.F4], RegexOptions.IgnoreCase);
                int countF = 0;
                Regex d = new Regex(patterns[(int)TimestampFormat.Descript], RegexOptions.IgnoreCase);
                int countD = 0;
                countF = f.Matches(patchedHtml).Count;
                countD = d.Matches(patchedHtml).Count;
                if (countF == 0 && countD == 0)
                {
                    format = TimestampFormat.Unknown;
                }
                else if (countF > countD)
                {
                    format = TimestampFormat.F4;
                }
                else
                {
                    format = TimestampFormat.Descript;
                }
            }

            if (format == TimestampFormat.Unknown) {
                format = TimestampFormat.F4;
            }
            // Because the pattern is a capturing group, Split returns text and timestamps
            // interleaved. For example, "Hi#00:00:05-1#there" gives "Hi", "#00:00:05-1#" and
            // "there".
            Regex r = new Regex(patterns[(int)format], RegexOptions.IgnoreCase);
            string[] subStrings = r.Split(patchedHtml);
            string sub;
            bool startWithNonEmpty = false;
            for (uint i = 0; i < subStrings.Length; i++)
            {
                sub = subStrings[i];
                // A piece counts as a timecode only if it has the format's length (12 for F4, 10
                // for Descript), begins with the delimiter, and has colons at positions 3 and 6,
                // as in "#00:00:05-1#" or "[00:00:05]". Any other piece, including one of the same
                // length, is added as text.
                if (sub.Length == lengths[(int)format])
                {
                    if (sub[0] == delimiters[(int)format] && sub[3] == ':' && sub[6] == ':')
                    {
                        transcription.AddTimeCode(sub);
                    }
                    else
                    {
                        // Only the first text piece loses its leading line breaks. The flag is set
                        // even when that piece is the empty string Split yields before a leading
                        // timestamp, so the text after that timestamp keeps its line breaks.
                        if (!startWithNonEmpty)
                        {
                            while (sub.Length > 0 && (sub[0] == '\r' || sub[0] == '\n'))
                            {
                                sub = sub.Substring(1, sub.Length - 1);
                            }
                            startWithNonEmpty = true;
                        }
                        transcription.AddText(sub);
                    }
                }
                else
                {
                    if (!startWithNonEmpty)
                    {
                        while (sub.Length > 0 && (sub[0] == '\r' || sub[0] == '\n'))
                        {
                            sub = sub.Substring(1, sub.Length - 1);
                        }
                        startWithNonEmpty = true;
                    }
                    transcription.AddText(sub);
                }
            }

            // textLength is measured on the text with every timestamp removed and leading line
            // breaks trimmed. It is counted in text elements, so a surrogate pair or a combining
            // sequence counts as one character.
            r = new Regex(patterns[(int)format], RegexOptions.IgnoreCase);
            patchedHtml = r.Replace(patchedHtml, "");
            while (patchedHtml.Length > 0 && (patchedHtml[0] == '\r' || patchedHtml[0] == '\n')) {
                patchedHtml = patchedHtml.Substring(1, patchedHtml.Length - 1);
            }
            StringInfo textInfo = new StringInfo(patchedHtml);
            int textLength = textInfo.LengthInTextElements;
            transcription.textLength = textLength;
            return transcription;
        }

        /// <summary>
        /// Analyzes the source document through Aspose.Words instead of HTML, taking timestamps and
        /// text only from body paragraphs.
        /// </summary>
        private SSDF4TranscriptionToXML Analyze(string infilePath, ref TimestampFormat format)
        {
            CallbackHandler warningCallback = new CallbackHandler();
            LoadOptions loadOptions = new LoadOptions();
            loadOptions.WarningCallback = warningCallback;
            SSDF4TranscriptionToXML transcription = new SSDF4TranscriptionToXML();
            string sm = FindMediaFileUrl(infilePath);
            if (sm != null && sm.Length > 0)
            {
                transcription.MediaFile = sm;
            }
            //load the document
            Document doc = new Document(infilePath, loadOptions);
            // Accepting revisions first keeps tracked deletions out of the collected text.
            doc.AcceptAllRevisions();
            // Collects every node in the document tree; both loops below filter it down to
            // paragraphs.
            NodeCollection paragraphs = doc.GetChildNodes(NodeType.Any, true);

            // Hidden paragraph marks and runs are changed only in this branch. When the caller
            // supplies a format, hidden text stays in and is split like any other text.
            if (format == TimestampFormat.Unknown)
            {
                //make a regexp to search for timecodes
                Regex f = new Regex(patterns[(int)TimestampFormat.F4], RegexOptions.IgnoreCase);
                int countF = 0;
                Regex d = new Regex(patterns[(int)TimestampFormat.Descript], RegexOptions.IgnoreCase);
                int countD = 0;
                //make all paragraph breaks unhidden to prevent merging the last word in the text and following timestamp
                foreach (Paragraph p in doc.GetChildNodes(NodeType.Paragraph, true))
                {
                    p.ParagraphBreakFont.Hidden = false;
                    //also remove all hidden runs
                    foreach (Run run in p.GetChildNodes(NodeType.Run, true))
                    {
                        if (run.Font.Hidden)
                        {
                            run.Remove();
                        }
                    }
                }
                foreach (Node node in paragraphs)
                {
                    //determine if it is a proper body paragraph or not
                    if (node is Paragraph == false)
                    {
                        continue;
                    }
                    string nodeText = node.GetText();
                    countF += f.Matches(nodeText).Count;
                    countD += d.Matches(nodeText).Count;
                }
                if (countF == 0 && countD == 0)
                {
                    format = TimestampFormat.Unknown;
                }
                else if (countF > countD)
                {
                    format = TimestampFormat.F4;
                }
                else
                {
                    format = TimestampFormat.Descript;
                }
            }

            //get the paragraphs that represent the main body of text
            //make sure they are not headers, footers etc.
            foreach (Node node in paragraphs)
            {
                if (node is Paragraph == false)
                {
                    continue;
                }
                if (!(((Paragraph)node).ParentStory is Body))
                {
                    continue;
                }
                string nodeText = node.GetText();
                // Unlike Analyze2, each paragraph is split on its own, no line breaks are trimmed,
                // and no text length is recorded.
                Regex r = new Regex(patterns[(int)format], RegexOptions.IgnoreCase);
                string[] subStrings = r.Split(nodeText);
                string sub;
                for (uint i = 0; i < subStrings.Length; i++)
                {
                    sub = subStrings[i];
                    if (sub.Length == lengths[(int)format])
                    {
                        if (sub[0] == delimiters[(int)format] && sub[3] == ':' && sub[6] == ':')
                        {
                            transcription.AddTimeCode(sub);
                        }
                        else
                        {
                            transcription.AddText(sub);
                        }
                    }
                    else
                    {
                        transcription.AddText(sub);
                    }
                }
            }
            return transcription;
        }
        private string FindMediaFileUrl(string infilePath) {
            StringBuilder sb = new StringBuilder();
            string snm = "file://";
            bool snmread = false;
            int snmcount = 0;
            string rf = File.ReadAllText(infilePath, Encoding.Default);
            int fl = rf.Length;
            char c = ' ';
            for (int i = 0; i < fl; i++)
            {
                c = rf[i];
                if (!snmread)
                {
                    // Counts how many prefix characters have matched in a row. A mismatch resets
                    // the count to zero, and reaching 7, the prefix length, switches to copying
                    // characters.
                    if (snm[snmcount] == c)
                    {
                        snmcount++;
                        if (snmcount == 7) snmread = true;
                    }
                    else
                        snmcount = 0;
                }
                else
                {
                    if (c != ',')
                        sb.Append(c);
                    else
                        break;
                }
            }
            return sb.ToString();
        }
    }
}

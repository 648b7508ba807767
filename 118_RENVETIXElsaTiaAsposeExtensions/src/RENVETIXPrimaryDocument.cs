/*
 * Builds one primary document, which the importer makes from one spreadsheet row. The text goes
 * into an HTML body, and codes, quotations, links, families and comments are collected alongside
 * it; Export then writes the HTML file and a companion survey XML file. Clear must run before the
 * first Append: it builds the cached HTML header and seeds the body with it. Append numbers every
 * element with the running AtlasID and registers a code, quotation and link through CreateCode.
 * Export empties the body, so Clear is needed again before reuse. Clear does not reset Comments,
 * so comments build up across documents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Net;
using System.Text.RegularExpressions;
using System.Globalization;


namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXPrimaryDocument
    {
        /// <summary>
        /// These are public metadata fields. Name, Author and Comment go into the primDoc XML
        /// element, and the assembly, document and application fields go into HTML meta tags.
        /// </summary>
        public string Name, Author, Comment, documentName, assemblyName, assemblyVersion, application, applicationVersion;
        /// <summary>
        /// DateTime.MinValue means no date, and Export then leaves out the cDate attribute.
        /// </summary>
        public DateTime Date;
        /// <summary>
        /// Document accumulates the HTML. Xml is a scratch buffer that is only filled and emptied
        /// inside Export.
        /// </summary>
        private StringBuilder Document, Xml;
        /// <summary>
        /// Codes are keyed by code name, which is the headline, so repeated headlines in one
        /// document share one code and one id.
        /// </summary>
        private Dictionary<String, RENVETIXCode> Codes;
        private List<RENVETIXQuotation> Quotations;
        private List<RENVETIXLink> Links;
        /// <summary>
        /// Comments are keyed by comment text. AddComment hands back the stored instance for
        /// duplicate text, so every reference to that text uses one CommentId.
        /// </summary>
        public Dictionary<String, RENVETIXComment> Comments;
        /// <summary>
        /// Families are keyed by family name, and a second CreateFamily with the same name is
        /// ignored.
        /// </summary>
        private Dictionary<String, RENVETIXFamily> Families;
        /// <summary>
        /// Header is built lazily by buildHeader on the first Clear and then reused unchanged for
        /// every later document.
        /// </summary>
        private String Header;
        /// <summary>
        /// Length is the last Append's text-element count plus its line breaks. NaturalTextIndex
        /// accumulates across every Append since the last Clear.
        /// </summary>
        private int Length, NaturalTextIndex;
        private IConverterCallback Callback;
        /// <summary>
        /// AtlasID is the next HTML element id. It starts at 1 because the body tag is id 0, and
        /// each p, span and br takes the next value.
        /// </summary>
        private int AtlasID;

        /// <summary>
        /// application and applicationVersion start as null, so buildHeader leaves out their meta
        /// tags unless the caller sets them first.
        /// </summary>
        public RENVETIXPrimaryDocument(IConverterCallback c)
        {
            documentName = string.Empty;
            assemblyName = string.Empty;
            assemblyVersion = string.Empty;
            application = null;
            applicationVersion = null;
            Document = new StringBuilder();
            Xml = new StringBuilder();
            Quotations = new List<RENVETIXQuotation>();
            Links = new List<RENVETIXLink>();
            Families = new Dictionary<String, RENVETIXFamily>();
            Codes = new Dictionary<String, RENVETIXCode>();
            Comments = new Dictionary<String, RENVETIXComment>();
            Date = DateTime.MinValue;
            Callback = c;
            Length = 0;
            NaturalTextIndex = 0;
            Header = null;
            AtlasID = 1;
        }

        /// <summary>
        /// Builds the fixed HTML prologue once: meta tags from the assembly, document and
        /// application fields, a stylesheet for the caseHeader class, and the opening body tag. The
        /// result is cached in Header, so fields changed after the first Clear do not reach later
        /// headers.
        /// </summary>
        private void buildHeader()
        {
            StringBuilder X = new StringBuilder();
            X.Capacity = 560;
            X.Append("<!DOCTYPE html>\n");
            X.Append("<html>\n");
            X.Append("<head>\n");
            X.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\n");
            X.Append("<meta http-equiv=\"Content-Style-Type\" content=\"text/css\" />\n");
            X.Append("<meta name=\"assembly name\" content=\"");
            X.Append(assemblyName);
            X.Append("\"/>");
            X.Append("<meta name=\"assembly version\" content=\"");
            X.Append(assemblyVersion);
            X.Append("\"/>");
            X.Append("<meta name=\"document name\" content=\"");
            X.Append(documentName);
            X.Append("\"/>");
            if (application != null)
            {
                X.Append("<meta name=\"application\" content=\"");
                X.Append(application);
                X.Append("\"/>");
            }
            if (applicationVersion != null)
            {
                X.Append("<meta name=\"applicationVersion\" content=\"");
                X.Append(applicationVersion);
                X.Append("\"/>");
            }
            X.Append("<meta name=\"generator\" content=\"survey\"/>");
            X.Append("    <style type=\"text/css\">\n");
            X.Append("    table {\n");
            X.Append("    table-layout: fixed;\n");
            X.Append("    word-wrap: break-word;\n");
            X.Append("    border-collapse: collapse;\n");
            X.Append("    }\n");
            X.Append("    .caseHeader {\n");
            X.Append("        font-style:italic; font-weight:bold;\n");
            X.Append("		 color:#666666;\n");
            X.Append("     }\n");
            X.Append("    </style>\n");
            X.Append("<title></title>\n");
            X.Append("</head>\n");
            // pre-wrap keeps the whitespace of headlines and content as written. Export compares
            // against this exact tag to detect a body with nothing appended.
            X.Append("<body style=\"white-space:pre-wrap\" id=\"0\">");
            Header = X.ToString();
            X.Clear();
        }

        /// <summary>
        /// Writes the current document. The HTML goes to outdir/&lt;GUID&gt;.html and the XML to
        /// outdir/&lt;GUID&gt;.xml, using the same GUID. That GUID is also the HTML data source id
        /// and the primDoc loc.
        /// </summary>
        public void Export(String outdir)
        {
            // If nothing follows the header, a placeholder paragraph with ids 1 and 2 is added so
            // the body is not empty.
            if (Document.ToString().EndsWith("<body style=\"white-space:pre-wrap\" id=\"0\">"))
                Document.Append("<p id=\"1\"><br id=\"2\"/></p></body></html>");
            else
                Document.Append("</body></html>");
            String docName = Guid.NewGuid().ToString().ToUpper();
            String docFilename = System.IO.Path.Combine(outdir, docName + ".html");
            String xmlFilename = System.IO.Path.Combine(outdir, docName + ".xml");

            // Removes spans left with no content, such as the content span Append opens for a cell
            // whose text was empty.
            File.WriteAllText(docFilename, Regex.Replace(Document.ToString(), "<span id=\"[0-9]+\"><\\/span>", string.Empty));
            // The body is emptied after writing, so Clear must run again before the next Append to
            // put the header back.
            Document.Clear();

            GC.Collect();
            GC.WaitForPendingFinalizers();

            // The callback is optional, and it receives the HTML path before the XML is written.
            if (Callback != null)
                Callback.Url(docFilename);
            // Fresh id for this primary document, referenced by the primDoc element and by each
            // family's item.
            String PDudi = "doc_" + Guid.NewGuid().ToString().ToUpper();

            Xml.Clear();
            // There is one data source for the HTML plus one per comment; for example, 3 comments
            // give size 4. Comments holds every comment added through this object, not just this
            // document's.
            int sourceCount = Comments.Count + 1;
            Xml.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n");
            Xml.Append("<survey>\n");
            Xml.Append("<dataSources size=\"");
            Xml.Append(sourceCount);
            Xml.Append("\">\n");

            Xml.Append("<dataSource id=\"");
            Xml.Append(docName);
            Xml.Append("\" loc=\"");
            Xml.Append(docFilename);
            Xml.Append("\" ext=\"html\" mime=\"text/ahtml\" />\n");
            RENVETIXComment comment;
            foreach (KeyValuePair<String, RENVETIXComment> item in Comments)
            {
                comment = item.Value;

                Xml.Append("<dataSource id =\"");
                Xml.Append(comment.CommentId);
                Xml.Append("\" loc=\"");
                Xml.Append(comment.Fileloc);
                Xml.Append("\" ext=\"txt\" mime=\"text/plain\" />\n");
            }
            Xml.Append("</dataSources>\n");
            Xml.Append("<primDocs size=\"1\">\n");
            Xml.Append("<primDoc name =\"");
            Xml.Append(PercentEncode(Name));
            Xml.Append("\" id=\"");
            Xml.Append(PDudi);
            Xml.Append("\" loc=\"");
            Xml.Append(docName);
            Xml.Append("\"");
            // Clear resets Author to empty, and a blank or all-whitespace author is left out.
            if (Author.Trim().Length > 0)
            {
                Xml.Append(" au=\"");
                Xml.Append(PercentEncode(Author));
                Xml.Append("\" ");
            }
            if (Date != DateTime.MinValue)
            {
                Xml.Append(" cDate=\"");
                // The "s" format writes the sortable yyyy-MM-ddTHH:mm:ss form.
                Xml.Append(Date.ToString("s"));
                Xml.Append("\"");
            }
            // Comment holds the comment id set by SetPDComment, not the comment's text.
            if (Comment != null && Comment.Length > 0)
            {
                Xml.Append(" comment=\"");
                Xml.Append(PercentEncode(Comment));
                Xml.Append("\"");
            }
            Xml.Append(">\n");       

            // Each quotation starts at offset 0 of element startID and ends endIndex characters
            // into element endID, as Append computes them.
            if (Quotations.Count > 0)
            {
                Xml.Append("<quotations size=\"");
                Xml.Append(Quotations.Count);
                Xml.Append("\">\n");
                foreach (RENVETIXQuotation q in Quotations)
                {
                    Xml.Append("<q id=\"");
                    Xml.Append(q.GetID());
                    Xml.Append("\" startID=\"");
                    Xml.Append(q.StartElementIndex);
                    Xml.Append("\" name=\"");
                    Xml.Append(PercentEncode(q.Name));
                    Xml.Append("\" startIndex=\"");
                    Xml.Append(q.StartIndex);
                    Xml.Append("\" endID=\"");
                    Xml.Append(q.EndElementIndex);
                    Xml.Append("\" endIndex=\"");
                    Xml.Append(q.EndIndex);
                    Xml.Append("\"/>\n");
                }
                Xml.Append("</quotations>");
            }
            if (Codes.Count > 0)
            {
                Xml.Append("<codes size=\"");
                Xml.Append(Codes.Count);
                Xml.Append("\">\n");
                foreach (RENVETIXCode c in Codes.Values)
                {
                    Xml.Append("<code name=\"");
                    Xml.Append(PercentEncode(c.Name));
                    Xml.Append("\" id=\"");
                    Xml.Append(c.GetID());
                    // The optional comment attribute, which holds a comment id, is inserted before
                    // the closing quote of id, so both branches end with exactly one closing
                    // quote.
                    if (c.Comment != null && c.Comment.Length > 0)
                    {
                        Xml.Append("\" comment=\"");
                        Xml.Append(PercentEncode(c.Comment));
                    }
                    Xml.Append("\" />\n");
                }
                Xml.Append("</codes>");
            }

            if (Links.Count > 0)
            {
                Xml.Append("<links size=\"");
                Xml.Append(Links.Count);
                Xml.Append("\">\n");
                foreach (RENVETIXLink l in Links)
                {
                    Xml.Append("<ilink target=\"");
                    Xml.Append(l.ObjID);
                    Xml.Append("\" qRef=\"");
                    Xml.Append(l.QRefID);
                    Xml.Append("\" codeName=\"");
                    Xml.Append(PercentEncode(l.CodeName));
                    Xml.Append("\" />\n");
                }
                Xml.Append("</links>");

            }
            if (Families.Count > 0)
            {
                Xml.Append("<families size=\"");
                Xml.Append(Families.Count);
                Xml.Append("\">\n");
                // Families get ids 0, 1, 2 and so on in enumeration order, and each group lists
                // this primary document as its only item.
                int i = 0;
                foreach (RENVETIXFamily f in Families.Values)
                {
                    Xml.Append("<documentGroup name=\"");
                    Xml.Append(PercentEncode(f.Name));

                    if (f.Comment != null && f.Comment.Length > 0)
                    {
                        Xml.Append("\" comment=\"");
                        Xml.Append(PercentEncode(f.Comment));
                    }
                    Xml.Append("\" id=\"");
                    Xml.Append(i);
                    Xml.Append("\">\n");

                    Xml.Append("<item id=\"");
                    Xml.Append(PDudi);
                    Xml.Append("\" />\n</documentGroup>\n");

                    i++;
                }
                Xml.Append("</families>\n");
            }

            Xml.Append("</primDoc></primDocs></survey>");
            File.WriteAllText(xmlFilename, Xml.ToString());
            Xml.Clear();
        }

        /**
	     * Method that checks if the the extractor runs on mono. If this is the case, the string
	     * gets encoded using the C# build-in UriEncoding method. If not, the encoding is done
	     * using the HTMLEncoding build-in method.
	     * 
	     * The encoding is necessary to get the same content in the survey.xml file on linux and windows.
	     * 
	     * @param inputString
	     * 		String that should be percenEncoded
	     * @return Percent-encoded string
	     */
        private string PercentEncode(string inputString)
        {
            string s;
            // Type.GetType returns null when no Mono.Runtime type exists, so the choice follows
            // the runtime. The two encodings differ: a space becomes %20 under Mono but stays a
            // space with HtmlEncode, and & becomes %26 versus &amp;.
            Type t = System.Type.GetType("Mono.Runtime");
            if (t != null)
            {
                // Encoding for mono
                s = Uri.EscapeDataString(inputString);
            }
            else
            {
                // Endocing for .NET
                s = WebUtility.HtmlEncode(inputString);
            }
            return s;
        }

        /// <summary>
        /// Resets per-document state for the next row. It builds the header on first use, reseeds
        /// Document with it and restarts element ids at 1. Comments is kept, so comment files and
        /// ids stay shared across documents.
        /// </summary>
        public void Clear()
        {
            if (Header == null)
                buildHeader();
            Name = "";
            Author = "";
            Comment = "";
            documentName = "";
            Date = DateTime.MinValue;
            Document.Clear();
            Document.Append(Header);
            Links.Clear();
            Quotations.Clear();
            Codes.Clear();
            Families.Clear();
            Xml.Clear();
            Length = 0;
            NaturalTextIndex = 0;
            AtlasID = 1;
        }

        /// <summary>
        /// Appends one code cell as a paragraph: a headline span, a br, then the content split into
        /// spans at each line break, every element taking the next AtlasID. It returns the id of
        /// the span holding the first visible character, or -1 if there is none. For example, after
        /// Clear, "ab\ncd" uses p 1, headline span 2, br 3, span 4, br 5 and span 6, and returns 4.
        /// </summary>
        public int Append(String headline, String content, RENVETIXComment comment)
        {
            Document.Append("<p id=\"");
            Document.Append(AtlasID++);
            Document.Append("\"><span class=\"caseHeader\" id=\"");
            Document.Append(AtlasID++);
            Document.Append("\">");
            // bi measures the headline in text elements for NaturalTextIndex.
            StringInfo bi = new StringInfo(headline);
            Document.Append(WebUtility.HtmlEncode(headline));
            Document.Append("</span><br id=\"");
            Document.Append(AtlasID++);
            Document.Append("\" />");
            int blockStartElement = -1;
            Document.Append("<span id=\"");
            Document.Append(AtlasID++);
            Document.Append("\">");
            StringBuilder forCodes = new StringBuilder();
            StringBuilder forPDs = new StringBuilder();
            // Trailing line breaks are dropped so they add no trailing br or empty span.
            content = content.TrimEnd('\n', '\r');
            // The loop walks text elements rather than chars, so a surrogate pair or combining
            // sequence is encoded and counted as one unit, while endLength adds its UTF-16 length.
            TextElementEnumerator e = StringInfo.GetTextElementEnumerator(content);
            // endId is the span holding the last visible character. It starts at the first content
            // span and moves to each new span opened after a \n.
            int endId = AtlasID - 1;
            // endLength counts the characters written into span endId so far, and it becomes the
            // quotation's end offset.
            int endLength = 0;
            int newLines = 0; // used for adjusting target length, 1 new line would be 2 as HTML has at least <br/> + <b>, depending on parser used, <b> might be longer
            bool hadNewLineSeparator = false;
            while (e.MoveNext())
            {
                String character = e.GetTextElement();
                if (character == "\n")
                {
                    forPDs.Append("</span><br id=\"");
                    forPDs.Append(AtlasID++);
                    forPDs.Append("\"/><span id=\"");
                    forPDs.Append(AtlasID++);
                    forPDs.Append("\">");
                    hadNewLineSeparator = false;
                    endId = AtlasID - 1;
                    newLines++;
                    endLength = 0;
                }
                else if (character == "\r")
                {
                    // A lone \r only sets a flag. The next visible character is written first,
                    // then a br follows it and counts as one line break without opening a new span
                    // or moving endId.
                    hadNewLineSeparator = true;
                }
                else
                {
                    // The first visible character fixes the quotation's start element. A leading
                    // \n means this is a later span rather than span 4 in the example above.
                    if (blockStartElement == -1)
                        blockStartElement = AtlasID - 1;
                    forCodes.Append(character);
                    String enc = WebUtility.HtmlEncode(character);
                    forPDs.Append(enc);
                    endLength += character.Length;
                    if (hadNewLineSeparator)
                    {

                        forPDs.Append("<br id=\"");
                        forPDs.Append(AtlasID++);
                        forPDs.Append("\"/>");
                        newLines++;
                        hadNewLineSeparator = false;
                    }
                }
            }
            // Removes spans that stayed empty, for example the span opened between two consecutive
            // \n.
            String doc = Regex.Replace(forPDs.ToString(),"<span id=\"[0-9]+\"><\\/span>",string.Empty);
            StringInfo bi2 = new StringInfo(forCodes.ToString());

            // For example, "ab\ncd" gives 4 text elements plus 1 line break, so Length is 5.
            Length = bi2.LengthInTextElements + newLines;
            Document.Append(doc);            
            Document.Append("</span></p>");
            // Each cell adds the headline length, the content Length and 2. A headline "Q1" with
            // the content above adds 2 + 5 + 2 = 9.
            NaturalTextIndex += bi.LengthInTextElements + Length + 2;
            if (blockStartElement != -1)
                CreateCode(headline, comment, content, blockStartElement, endId, endLength);
            forCodes.Clear();
            forPDs.Clear();

            return blockStartElement;
        }

        public void Timestamp(String timestamp)
        {
            // Parsing follows the current culture's rules. Text that cannot be parsed leaves Date
            // at MinValue, so Export leaves out cDate.
            if (!DateTime.TryParse(timestamp, out Date))
                Date = DateTime.MinValue;
        }

        /// <summary>
        /// Registers a family only once per name per document. A repeat call keeps the first family
        /// and its comment and ignores the new comment.
        /// </summary>
        public void CreateFamily(String familyName, RENVETIXComment comment)
        {
            RENVETIXFamily f;
            if (Families.ContainsKey(familyName))
                f = Families[familyName];
            else
            {
                f = new RENVETIXFamily();
                f.Name = familyName;
                if (comment != null)
                {
                    // AddComment may return a different instance holding the same text, and only
                    // that instance's CommentId is stored.
                    comment = AddComment(comment);
                    f.Comment = comment.CommentId;
                }
                Families.Add(familyName, f);
            }
        }

        /// <summary>
        /// Looks up the code by name in this document, creating it only on first use, so repeated
        /// headlines share one code. Every call still adds a new quotation from offset 0 of element
        /// blockId to offset endLength of element endId, plus a link from that quotation to the
        /// code. In the "ab\ncd" example the quotation is (4, 0, 6, 2).
        /// </summary>
        public void CreateCode(String code, RENVETIXComment comment, String name, int blockId, int endId, int endLength)
        {
            RENVETIXCode c;
            if (Codes.ContainsKey(code))
                c = Codes[code];
            else
            {
                c = new RENVETIXCode();
                c.Name = code;
                if (comment != null)
                {
                    comment = AddComment(comment);
                    c.Comment = comment.CommentId;
                }
                Codes.Add(code, c);
            }
            RENVETIXQuotation q = new RENVETIXQuotation(blockId, 0, endId, endLength);
            q.Name = name;
            Quotations.Add(q);
            RENVETIXLink l = new RENVETIXLink(q.GetID(), c.GetID(), code);
            Links.Add(l);
        }

        /// <summary>
        /// Deduplicates comments by their text and returns the stored instance for text already
        /// present. Callers must use the returned object's CommentId, whose id and file come from
        /// whichever comment with that text was added first.
        /// </summary>
        public RENVETIXComment AddComment(RENVETIXComment comment)
        {
            if (Comments.ContainsKey(comment.Comment))
            {
                comment = Comments[comment.Comment];
            }
            else
            {
                Comments.Add(comment.Comment, comment);
            }
            return comment;
        }

        /// <summary>
        /// Sets the document's Comment to the comment's id, which Export writes as the primDoc
        /// comment attribute.
        /// </summary>
        public void SetPDComment(RENVETIXComment comment)
        {
            comment = AddComment(comment);
            Comment = comment.CommentId;
        }
    }
}

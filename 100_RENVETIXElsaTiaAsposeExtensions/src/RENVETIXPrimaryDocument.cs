/*
 * Accumulates one survey document as HTML and writes it out together with an XML description of
 * its quotations, codes, links, families and comment files. Clear must run first: it builds the
 * shared HTML header once and seeds Document with it. Each Append then adds a headed paragraph,
 * numbering every element from the AtlasID counter and turning its text into a quotation coded
 * with the headline. Export closes the HTML, writes it and the XML under one GUID name in the
 * output directory, and reports the HTML path to the callback. Comments are deduplicated by text
 * and kept across Clear calls, unlike the other collections.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using NLog;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
	public class RENVETIXPrimaryDocument
	{
		private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

		public string Name;
		public string Author;
		public string Comment;
		public string documentName;
		public string assemblyName;
		public string assemblyVersion;
		public string application;
		public string applicationVersion;
		public DateTime Date;
		/// <summary>
		/// HTML being built: it holds Header after Clear, followed by each paragraph Append adds.
		/// </summary>
		private StringBuilder Document;
		private StringBuilder XML;
		/// <summary>
		/// Keyed by headline text, so repeated headlines reuse one code.
		/// </summary>
		private Dictionary<string, RENVETIXCode> Codes;
		private List<RENVETIXQuotation> Quotations;
		private List<RENVETIXLink> Links;
		/// <summary>
		/// Keyed by comment text; each entry becomes a plain-text data source in the XML.
		/// </summary>
		public Dictionary<string, RENVETIXComment> Comments;
		private Dictionary<string, RENVETIXFamily> Families;

		/// <summary>
		/// Built once, on the first Clear, and reused for every later document.
		/// </summary>
		private string Header;
		private int Length;
		private int NaturalTextIndex;
		private IConverterCallback Callback;
		/// <summary>
		/// Next element id in the HTML; it starts at 1 because the body tag carries id 0, and Clear
		/// resets it.
		/// </summary>
		private int AtlasID;

		public RENVETIXPrimaryDocument(IConverterCallback c)
		{
			documentName = string.Empty;
			assemblyName = string.Empty;
			assemblyVersion = string.Empty;
			application = null;
			applicationVersion = null;
			Document = new StringBuilder();
			XML = new StringBuilder();
			Quotations = new List<RENVETIXQuotation>();
			Links = new List<RENVETIXLink>();
			Families = new Dictionary<string, RENVETIXFamily>();
			Codes = new Dictionary<string, RENVETIXCode>();
			Comments = new Dictionary<string, RENVETIXComment>();
			Date = DateTime.MinValue;
			Callback = c;
			Length = 0;
			NaturalTextIndex = 0;
			Header = null;
			AtlasID = 1;
		}

		/// <summary>
		/// Writes the metadata fields as they stand at the first Clear, so later changes to
		/// assemblyName, assemblyVersion, documentName, application or applicationVersion do not
		/// reach the header. The application and version metas are left out while null, their
		/// constructor value.
		/// </summary>
		private void buildHeader()
		{
			StringBuilder hb = new StringBuilder();
			hb.Capacity = 560;
			hb.Append("<!DOCTYPE html>\n");
			hb.Append("<html>\n");
			hb.Append("<head>\n");
			hb.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\n");
			hb.Append("<meta http-equiv=\"Content-Style-Type\" content=\"text/css\" />\n");
			hb.Append("<meta name=\"assembly name\" content=\"");
			hb.Append(assemblyName);
			hb.Append("\"/>");
			hb.Append("<meta name=\"assembly version\" content=\"");
			hb.Append(assemblyVersion);
			hb.Append("\"/>");
			hb.Append("<meta name=\"document name\" content=\"");
			hb.Append(documentName);
			hb.Append("\"/>");
			if (application != null)
			{
				hb.Append("<meta name=\"application\" content=\"");
				hb.Append(application);
				hb.Append("\"/>");
			}
			if (applicationVersion != null)
			{
				hb.Append("<meta name=\"applicationVersion\" content=\"");
				hb.Append(applicationVersion);
				hb.Append("\"/>");
			}
			hb.Append("<meta name=\"generator\" content=\"survey\"/>");
			hb.Append("    <style type=\"text/css\">\n");
			hb.Append("    table {\n");
			hb.Append("    table-layout: fixed;\n");
			hb.Append("    word-wrap: break-word;\n");
			hb.Append("    border-collapse: collapse;\n");
			hb.Append("    }\n");
			hb.Append("    .caseHeader {\n");
			hb.Append("        font-style:italic; font-weight:bold;\n");
			hb.Append("\t\t color:#666666;\n");
			hb.Append("     }\n");
			hb.Append("    </style>\n");
			hb.Append("<title></title>\n");
			hb.Append("</head>\n");
			// Export compares against this exact body tag to detect a document with no paragraphs,
			// so the two strings must stay identical.
			hb.Append("<body style=\"white-space:pre-wrap\" id=\"0\">");
			Header = hb.ToString();
			hb.Clear();
		}

		/// <summary>
		/// Needs Clear to have run so that Document starts with the header; Document and XML are
		/// both emptied by the end.
		/// </summary>
		public void Export(string outdir)
		{
			// An empty body gets a placeholder paragraph with ids 1 and 2, the ids a fresh AtlasID
			// would hand out.
			if (Document.ToString().EndsWith("<body style=\"white-space:pre-wrap\" id=\"0\">"))
			{
				Document.Append("<p id=\"1\"><br id=\"2\"/></p></body></html>");
			}
			else
			{
				Document.Append("</body></html>");
			}

			// One GUID names both output files, and the HTML data source uses it as its id, which
			// the primDoc loc attribute then points at.
			string uid = Guid.NewGuid().ToString().ToUpper();
			string htmlFile = Path.Combine(outdir, uid + ".html");
			string xmlFile = Path.Combine(outdir, uid + ".xml");

			// Drops spans left without text, such as the span opened before a content line break.
			File.WriteAllText(htmlFile, Regex.Replace(Document.ToString(), "<span id=\"[0-9]+\"><\\/span>", string.Empty));

			Document.Clear();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			if (Callback != null)
			{
				Callback.URL(htmlFile);
			}

			string docId = "doc_" + Guid.NewGuid().ToString().ToUpper();
			XML.Clear();
			// One data source for the HTML plus one per stored comment; with two comments the size
			// is 3.
			int size = Comments.Count + 1;

			XML.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n");
			XML.Append("<survey>\n");
			XML.Append("<dataSources size=\"");
			XML.Append(size);
			XML.Append("\">\n");
			XML.Append("<dataSource id=\"");
			XML.Append(uid);
			XML.Append("\" loc=\"");
			XML.Append(WebUtility.HtmlEncode(htmlFile));
			XML.Append("\" ext=\"html\" mime=\"text/ahtml\" />\n");

			RENVETIXComment c;

			foreach (KeyValuePair<string, RENVETIXComment> pair in Comments)
			{
				c = pair.Value;
				XML.Append("<dataSource id =\"");
				XML.Append(c.CommentID);
				XML.Append("\" loc=\"");
				XML.Append(WebUtility.HtmlEncode(c.Fileloc));
				XML.Append("\" ext=\"txt\" mime=\"text/plain\" />\n");
			}

			XML.Append("</dataSources>\n");
			XML.Append("<primDocs size=\"1\">\n");
			XML.Append("<primDoc name =\"");
			XML.Append(PercentEncode(Name));
			XML.Append("\" id=\"");
			XML.Append(docId);
			XML.Append("\" loc=\"");
			XML.Append(uid);
			XML.Append("\"");

			// Author must be non-null here; Clear sets it to empty.
			if (Author.Trim().Length > 0)
			{
				XML.Append(" au=\"");
				XML.Append(PercentEncode(Author));
				XML.Append("\" ");
			}

			// A date that was never set or failed to parse stays at MinValue and leaves out cDate;
			// otherwise the date is written in the sortable "s" pattern.
			if (Date != DateTime.MinValue)
			{
				XML.Append(" cDate=\"");
				XML.Append(Date.ToString("s"));
				XML.Append("\"");
			}

			if (!string.IsNullOrEmpty(Comment))
			{
				XML.Append(" comment=\"");
				XML.Append(PercentEncode(Comment));
				XML.Append("\"");
			}

			XML.Append(">\n");

			if (Quotations.Count > 0)
			{
				XML.Append("<quotations size=\"");
				XML.Append(Quotations.Count);
				XML.Append("\">\n");
				foreach (RENVETIXQuotation quo in Quotations)
				{
					XML.Append("<q id=\"");
					// startID and endID are HTML element ids, and startIndex and endIndex are
					// offsets inside those elements, as computed by Append.
					XML.Append(quo.GetID());
					XML.Append("\" startID=\"");
					XML.Append(quo.StartElementIndex);
					XML.Append("\" name=\"");
					XML.Append(PercentEncode(quo.Name));
					XML.Append("\" startIndex=\"");
					XML.Append(quo.StartIndex);
					XML.Append("\" endID=\"");
					XML.Append(quo.EndElementIndex);
					XML.Append("\" endIndex=\"");
					XML.Append(quo.EndIndex);
					XML.Append("\"/>\n");
				}

				XML.Append("</quotations>");
			}

			if (Codes.Count > 0)
			{
				XML.Append("<codes size=\"");
				XML.Append(Codes.Count);
				XML.Append("\">\n");
				foreach (RENVETIXCode code in Codes.Values)
				{
					XML.Append("<code name=\"");
					XML.Append(PercentEncode(code.Name));
					XML.Append("\" id=\"");
					XML.Append(code.GetID());
					if (!string.IsNullOrEmpty(code.Comment))
					{
						XML.Append("\" comment=\"");
						XML.Append(PercentEncode(code.Comment));
					}

					XML.Append("\" />\n");
				}

				XML.Append("</codes>");
			}

			if (Links.Count > 0)
			{
				XML.Append("<links size=\"");
				XML.Append(Links.Count);
				XML.Append("\">\n");
				foreach (RENVETIXLink link in Links)
				{
					XML.Append("<ilink target=\"");
					// target is the quotation id and qRef the code id, as paired in CreateCode.
					XML.Append(link.ObjID);
					XML.Append("\" qRef=\"");
					XML.Append(link.QRefID);
					XML.Append("\" codeName=\"");
					XML.Append(PercentEncode(link.CodeName));
					XML.Append("\" />\n");
				}

				XML.Append("</links>");
			}

			if (Families.Count > 0)
			{
				XML.Append("<families size=\"");
				XML.Append(Families.Count);
				XML.Append("\">\n");
				// Family ids are their position in enumeration order (0, 1, 2, …), and every
				// family lists only this document.
				int index = 0;
				foreach (RENVETIXFamily family in Families.Values)
				{
					XML.Append("<documentGroup name=\"");
					XML.Append(PercentEncode(family.Name));
					if (!string.IsNullOrEmpty(family.Comment))
					{
						XML.Append("\" comment=\"");
						XML.Append(PercentEncode(family.Comment));
					}

					XML.Append("\" id=\"");
					XML.Append(index);
					XML.Append("\">\n");
					XML.Append("<item id=\"");
					XML.Append(docId);
					XML.Append("\" />\n</documentGroup>\n");
					index++;
				}

				XML.Append("</families>\n");
			}

			XML.Append("</primDoc></primDocs></survey>");
			File.WriteAllText(xmlFile, XML.ToString());
			XML.Clear();
		}

		/// <summary>
		/// On the Mono runtime, detected by its Mono.Runtime type, values are URI-escaped (a space
		/// becomes %20); elsewhere they are HTML-encoded (a space stays, and &amp; becomes
		/// &amp;amp;).
		/// </summary>
		private string PercentEncode(string inputString)
		{
			if (Type.GetType("Mono.Runtime") != null)
			{
				return Uri.EscapeDataString(inputString);
			}
			return WebUtility.HtmlEncode(inputString);
		}

		/// <summary>
		/// Resets per-document state and must be called before the first Append. Comments is left
		/// as it is, so comment data sources keep accumulating across documents.
		/// </summary>
		public void Clear()
		{
			if (Header == null)
			{
				buildHeader();
			}

			Name = string.Empty;
			Author = string.Empty;
			Comment = string.Empty;
			documentName = string.Empty;
			Date = DateTime.MinValue;

			Document.Clear();
			Document.Append(Header);
			Links.Clear();
			Quotations.Clear();
			Codes.Clear();
			Families.Clear();
			XML.Clear();

			Length = 0;
			NaturalTextIndex = 0;
			AtlasID = 1;
		}

		/// <summary>
		/// Adds a paragraph holding the HTML-encoded headline in a caseHeader span, then a br, then
		/// the content in spans split at line breaks, giving each element the next AtlasID. Returns
		/// the id of the span where visible text starts, or -1 when the content has none. Example
		/// right after Clear with content "ab\ncd": p=1, header span=2, br=3, text span=4; the
		/// newline adds br 5 and span 6, so the quotation runs from element 4 offset 0 to element 6
		/// offset 2, and Length is 4 + 1 = 5.
		/// </summary>
		public int Append(string headline, string content, RENVETIXComment comment)
		{
			Document.Append("<p id=\"");
			Document.Append(AtlasID++);
			Document.Append("\"><span class=\"caseHeader\" id=\"");
			Document.Append(AtlasID++);
			Document.Append("\">");
			StringInfo headlineInfo = new StringInfo(headline);
			Document.Append(WebUtility.HtmlEncode(headline));
			Document.Append("</span><br id=\"");
			Document.Append(AtlasID++);
			Document.Append("\" />");
			int blockId = -1;
			Document.Append("<span id=\"");
			Document.Append(AtlasID++);
			Document.Append("\">");

			StringBuilder ncontent = new StringBuilder();
			StringBuilder outputContent = new StringBuilder();
			// Trailing line breaks are removed so they add no empty lines or ids.
			content = content.TrimEnd(new char[]{'\n', '\r'});
			TextElementEnumerator et = StringInfo.GetTextElementEnumerator(content);
			// Until a newline appears, the quotation ends in the first content span.
			int endElementId = (AtlasID - 1);
			int endLength = 0;

			int additionalLength = 0;
			bool isReturned = false;
			while (et.MoveNext())
			{
				string element = (string) et.GetTextElement();
				if (element == "\n")
				{
					outputContent.Append("</span><br id=\"");
					outputContent.Append(AtlasID++);
					outputContent.Append("\"/><span id=\"");
					outputContent.Append(AtlasID++);
					outputContent.Append("\">");
					isReturned = false;
					endElementId = (AtlasID - 1);
					additionalLength++;
					endLength = 0;
					continue;
				}

				// A carriage return only sets a flag; in "\r\n" the newline clears it, so CRLF
				// gives a single break, just like LF.
				if (element == "\r")
				{
					isReturned = true;
					continue;
				}

				// The first visible element fixes the quotation start at the span it is written
				// into.
				if (blockId == -1)
				{
					blockId = AtlasID - 1;
				}

				ncontent.Append(element);
				string encodedElement = WebUtility.HtmlEncode(element);
				outputContent.Append(encodedElement);
				// endLength counts the UTF-16 chars of the last line, while Length counts text
				// elements, so the two differ for surrogate pairs or combining sequences.
				endLength += element.Length;
				// After a lone carriage return, the next visible element is followed by its own
				// br, which is counted in Length.
				if (isReturned)
				{
					outputContent.Append("<br id=\"");
					outputContent.Append(AtlasID++);
					outputContent.Append("\"/>");
					additionalLength++;
					isReturned = false;
				}
			}

			// Removes spans emptied by consecutive line breaks before the paragraph is added.
			string clearContent = Regex.Replace(outputContent.ToString(), "<span id=\"[0-9]+\"><\\/span>", string.Empty);

			StringInfo stringInfo = new StringInfo(ncontent.ToString());
			Length = stringInfo.LengthInTextElements + additionalLength;
			Document.Append(clearContent);
			Document.Append("</span></p>");
			// Running text length across paragraphs: headline and content text elements plus 2 for
			// each paragraph.
			NaturalTextIndex += (headlineInfo.LengthInTextElements + Length + 2);
			// Every block with visible text becomes a quotation named with its content and coded
			// with its headline; headlines that are the same share one code.
			if (blockId != -1)
			{
				CreateCode(headline, comment, content, blockId, endElementId, endLength);
			}
			ncontent.Clear();
			outputContent.Clear();
			return blockId;
		}

		/// <summary>
		/// Parses with the current culture; an unparsable value leaves Date at MinValue, which
		/// Export treats as no date.
		/// </summary>
		public void Timestamp(string timestamp)
		{
			if (!DateTime.TryParse(timestamp, out Date))
			{
				Date = DateTime.MinValue;
			}
		}

		/// <summary>
		/// Families are unique by name: a repeated name keeps the first family and its comment, and
		/// the new comment is not stored at all.
		/// </summary>
		public void CreateFamily(string familyName, RENVETIXComment comment)
		{
			RENVETIXFamily family;
			if (Families.ContainsKey(familyName))
			{
				family = Families[familyName];
				return;
			}

			family = new RENVETIXFamily();
			family.Name = familyName;
			if (comment != null)
			{
				// The stored comment's id is used, so identical comment texts share one data
				// source.
				comment = AddComment(comment);
				family.Comment = comment.CommentID;
			}

			Families.Add(familyName, family);
		}

		/// <summary>
		/// Reuses a code by name, so a comment only attaches when the code is first created; every
		/// call still adds a new quotation and a link from that quotation to the code. The
		/// quotation starts at offset 0 in blockId and ends at offset endLength in endId.
		/// </summary>
		public void CreateCode(string code, RENVETIXComment comment, string name, int blockId, int endId, int endLength)
		{
			RENVETIXCode codeObj;

			if (Codes.ContainsKey(code))
			{
				codeObj = Codes[code];
			}
			else
			{
				codeObj = new RENVETIXCode();
				codeObj.Name = code;
				if (comment != null)
				{
					comment = AddComment(comment);
					codeObj.Comment = comment.CommentID;
				}

				Codes.Add(code, codeObj);
			}

			RENVETIXQuotation quotation = new RENVETIXQuotation(blockId, 0, endId, endLength);
			quotation.Name = name;
			Quotations.Add(quotation);

			RENVETIXLink link = new RENVETIXLink(quotation.GetID(), codeObj.GetID(), code);
			Links.Add(link);
		}

		/// <summary>
		/// Deduplicates by comment text: the first instance stored wins and is returned, so callers
		/// must use the returned object's CommentID rather than their own.
		/// </summary>
		public RENVETIXComment AddComment(RENVETIXComment comment)
		{
			Log.Trace("add comment:");
			Log.Trace(comment.Comment);
			if (Comments.ContainsKey(comment.Comment))
			{
				return Comments[comment.Comment];
			}

			Comments.Add(comment.Comment, comment);
			return comment;
		}

		/// <summary>
		/// Stores the comment and keeps only its id, which Export writes as the primDoc comment
		/// attribute.
		/// </summary>
		public void SetPDComment(RENVETIXComment comment)
		{
			comment = AddComment(comment);
			Comment = comment.CommentID;
		}
	}
}

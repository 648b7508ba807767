/*
 * Turns a plain-text file into an HTML file with one paragraph per input line. The text is read
 * with the system default encoding and walked character by character: HTML-special characters are
 * escaped, tabs and carriage returns are dropped, and each newline closes the paragraph. The
 * result, prefixed by CreateHeader, is parsed with HtmlAgilityPack to remove empty spans, putting
 * a br into any paragraph left empty so blank lines stay visible. It is then saved NFC-normalised
 * as UTF-8.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using HtmlAgilityPack;
using NLog;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
	public class RENVETIXPureTextConverter : RENVETIXConverter
	{
		private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

		public RENVETIXPureTextConverter()
		{
		}

		public RENVETIXPureTextConverter(IConverterCallback callback):base(callback)
		{
		}

		/// <summary>
		/// Example: "a\n\nb" first gives three paragraphs whose middle span is empty; that span is
		/// removed and its paragraph gets a br.
		/// </summary>
		public void ParseText(string infile, string outfile)
		{
			setDocumentName(infile);
			TextStates textState = TextStates.NORMAL;
			StringBuilder sb = new StringBuilder();
			sb.Append("<body style=\"white-space:pre-wrap\"");
			sb.Append(GetAtlasID());
			sb.Append("><p><span>");
			string content = File.ReadAllText(infile, Encoding.Default);

			int length = content.Length;
			for (int i = 0; i < length; i++)
			{
				char element = content[i];
				switch (element)
				{
					// Spaces pass through without changing the state.
					case ' ':
						sb.Append(" ");
						continue;
					case '<':
						CheckBreak(ref sb, textState);
						sb.Append("&lt;");
						textState = TextStates.NORMAL;
						continue;
					case '>':
						CheckBreak(ref sb, textState);
						sb.Append("&gt;");
						textState = TextStates.NORMAL;
						continue;
					case '&':
						CheckBreak(ref sb, textState);
						sb.Append("&amp;");
						textState = TextStates.NORMAL;
						continue;
					case '\"':
						CheckBreak(ref sb, textState);
						sb.Append("&quot;");
						textState = TextStates.NORMAL;
						continue;
					case '\'':
						CheckBreak(ref sb, textState);
						sb.Append("&#39;");
						textState = TextStates.NORMAL;
						continue;
					case '\t': // ignore tabs
						CheckBreak(ref sb, textState);
						textState = TextStates.NORMAL;
						continue;
					// Carriage returns never reach the output; only the state changes.
					case '\r':
						switch (textState)
						{
							case TextStates.CARRIAGEBREAK:
								// ignore multiple carriage returns
								continue;
							case TextStates.BREAK:
								textState = TextStates.CARRIAGEBREAK;
								continue;
							default:
								textState = TextStates.CARRIAGE;
								continue;
						}
					// Each newline ends the current paragraph and opens another, so consecutive
					// newlines produce empty spans that are cleaned up below.
					case '\n':
						sb.Append("</span></p><p><span>");
						textState = TextStates.NEWLINE;
						continue;
				}

				if (textState == TextStates.BREAK)
				{
					sb.Append("<p><br /></p>");
				}

				sb.Append(element);
				textState = TextStates.NORMAL;
			}

			sb.Append("</span></p></body></html>");
			string output = CreateHeader() + sb.ToString();
			sb.Clear();
			HtmlDocument htmlDocument = new HtmlDocument();
			htmlDocument.OptionFixNestedTags = true;
			uint count = 0;
			htmlDocument.LoadHtml(output);
			var descendants = htmlDocument.DocumentNode.SelectSingleNode("//body").Descendants();
			if (descendants != null)
			{
				// ToList takes a snapshot of the descendants, so removing nodes inside the loop
				// does not disturb the enumeration.
				foreach (HtmlNode descendant in descendants.ToList())
				{
					if (descendant.Name == "span" && !descendant.HasChildNodes)
					{
						Log.Trace("found empty span, remove it");
						var parentNode = descendant.ParentNode;
						descendant.Remove();
						count++;
						if (parentNode != null && !parentNode.HasChildNodes)
						{
							var brNode = HtmlNode.CreateNode("<br />");
							parentNode.AppendChild(brNode);
							Log.Trace("-> but inserted a br");
						}
					}
				}
			}

			Log.Trace("surpressed " + count + " spans");
			File.WriteAllText(outfile, htmlDocument.DocumentNode.OuterHtml.Normalize(), Encoding.UTF8);
		}

		private void CheckBreak(ref StringBuilder sb, TextStates textState)
		{
			if (textState == TextStates.BREAK)
			{
				sb.Append("<br/>");
			}
		}
	}
}

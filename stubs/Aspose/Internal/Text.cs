// Part of the stand-in for the word-processing library (Aspose.Words): reads and writes plain text.
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Words;
using Aspose.Words.Fields;
using Aspose.Words.Loading;
using Aspose.Words.Saving;

namespace Aspose.Internal
{
	internal static class TextReader
	{
		internal static void Read(Document document, byte[] data, LoadOptions options)
		{
			string text;
			using (var reader = new StreamReader(new MemoryStream(data, false), options.Encoding ?? new UTF8Encoding(false), options.Encoding == null))
				text = reader.ReadToEnd();
			var section = new Section(document);
			document.AppendChild(section);
			var body = new Body(document);
			section.AppendChild(body);
			foreach (string line in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
			{
				var paragraph = new Paragraph(document);
				body.AppendChild(paragraph);
				if (line.Length > 0)
					paragraph.AppendChild(new Run(document, line));
			}
		}
	}

	internal static class TextWriter
	{
		/// <summary>The node's text without field codes, with paragraphs ended by CR LF.</summary>
		internal static string NodeText(Node node)
		{
			var text = new StringBuilder();
			Append(node, text);
			return text.ToString();
		}

		private static void Append(Node node, StringBuilder text)
		{
			switch (node)
			{
				case Run run:
					if (!InFieldCode(run))
						text.Append(run.Text.Replace('\v', '\n').Replace("\n", "\r\n").Replace('\f', '\f'));
					break;
				case Paragraph paragraph:
					foreach (var child in paragraph.Children)
						Append(child, text);
					text.Append("\r\n");
					break;
				case Comment:
					if (node.ParentNode != null && node.ParentNode is Paragraph)
						break; // a comment inside the text is not part of it
					foreach (var child in ((CompositeNode)node).Children)
						Append(child, text);
					break;
				case CompositeNode composite:
					foreach (var child in composite.Children)
						Append(child, text);
					break;
			}
		}

		/// <summary>Whether the run lies between a field start and its separator (the field code).</summary>
		internal static bool InFieldCode(Run run)
		{
			int depth = 0;
			for (Node node = run.PreviousSibling; node != null; node = node.PreviousSibling)
			{
				if (node is FieldEnd)
					depth++;
				else if (node is FieldSeparator && depth == 0)
					return false;
				else if (node is FieldStart)
				{
					if (depth == 0)
						return true;
					depth--;
				}
			}
			return false;
		}

		internal static void Write(Document document, Stream stream, TxtSaveOptions options)
		{
			var text = new StringBuilder();
			foreach (Section section in document.Sections)
				text.Append(NodeText(section.Body));
			string result = text.ToString().Replace("\r\n", options.ParagraphBreak ?? "\r\n");
			var bytes = (options.Encoding ?? new UTF8Encoding(false)).GetBytes(result);
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}

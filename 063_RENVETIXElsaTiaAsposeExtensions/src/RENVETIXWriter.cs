#nullable enable
using System.IO;
using System.Xml;
using NLog;

namespace RENVETIX.ElsaTia.AsposeExtensions;

public class RENVETIXWriter : RENVETIXConverter
{
     private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    public RENVETIXWriter()
    {
        
    }

    public RENVETIXWriter(IConverterCallback callback) : base(callback)
    {
        
    }

    /// <summary>
    /// Counts element nodes so the callback's progress maximum matches the number of elements.
    /// Without a callback it returns true without reading the stream.
    /// </summary>
    protected bool TellAmountOfNodes(ref FileStream XMLStream)
	{
		if (CallbackReceiver == null)
			return true;
		
		bool isStreamOK = true;

		int amount = 0;
		
		// Disposing the reader also closes XMLStream by default. On success the Position reset
		// below is done after that disposal.
		using (var xmlStreamReader = XmlReader.Create(XMLStream))
		{
			try
			{
				while (xmlStreamReader.Read())
				{
					// go through all nodes - this is the fastest way 
					if (xmlStreamReader.NodeType == XmlNodeType.Element)
					{
						amount++;
					}
				}
			}
			catch(XmlException e)
			{
				isStreamOK = false;

				Log.Error("exceptionInfo: " + e.Message + " in " +  XMLStream.Name + " ");
				
				// if there is an exception, we'll try to print out a line from the XML file that caused it
				// quite expensive, so only done if exception occurs

				var lineInfo = (IXmlLineInfo) xmlStreamReader;
				
				// close the existing file so it can be reopened
				
				var filename = XMLStream.Name;
				
				// The stream is closed before the file is reopened so the failing line can be read
				// without a sharing conflict.
				XMLStream.Close();
				using (var stream = File.Open(filename, FileMode.Open))
				{
					using (var reader = new StreamReader(stream))
					{
						string? currentLine = null;
						// LineNumber is 1-based, so after this loop currentLine holds the line
						// where parsing failed, or null if the file is shorter.
						for (var i = 0; i < lineInfo.LineNumber; i++)
                        {
                            currentLine = reader.ReadLine(); 
                        }

                        if (Log.IsTraceEnabled)
						{
							// this is expensive because of string concatenation
							
							Log.Trace("line is " + currentLine);
						}
					}

					stream.Close();
				}
			}
		}
		
		// On a parse error this is the count of elements read before the failure.
		CallbackReceiver.SetMaxProgress(amount);
		if (isStreamOK)
			XMLStream.Position = 0;
		return (isStreamOK);
	}

	protected enum ParserStates
	{
		NOTHING,
		STYLES,
		STYLE,
		DOCS,
		DOC,
		FONT,
		PAGE,
		PARAGRAPH,
		LIST,
		LISTENTRY,
		TABLE,
		TABLEROW,
		TABLECELL,
		LINK,
		BOOKMARK,
		SHEET,
		ROW,
		COL,
		XSPAN,
		YSPAN,
		BACKGROUNDCOLOR,
		TEXTCOLOR,
		TEXTFONT,
		ITALIC,
		BOLD,
		ALIGNMENTLEFT,
		ALIGNMENTCENTER,
		ALIGNMENTRIGHT,
		FINISHIT
	}
}

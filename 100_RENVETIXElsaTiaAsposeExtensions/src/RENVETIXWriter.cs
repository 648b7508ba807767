/*
 * Base for writers that read XML input, giving subclasses a set of parser states and a pre-pass
 * that counts XML elements for progress. TellAmountOfNodes reads the stream once to size the
 * progress bar, then rewinds it so the caller can parse from the start. On malformed XML it logs
 * the failing line, closes the stream and returns false.
 */
using System;
using System.Xml;
using System.IO;
using NLog;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXWriter : RENVETIXConverter
    {

        private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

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
        };

        public RENVETIXWriter() : base()
        {
			
        }

        public RENVETIXWriter(IConverterCallback callback) : base(callback)
        {
			
        }



        /// <summary>
        /// Expects a readable, seekable stream positioned at its start. With no callback, it
        /// returns true without reading and leaves the position as it was.
        /// </summary>
        protected Boolean TellAmountOfNodes(ref FileStream XMLStream)
        {
            if (CallbackReceiver == null)
            {
                return true;
            }
            Boolean result = true;
            int amount = 0;          
            // By default, XmlReader.Create leaves the stream open when the reader is disposed,
            // which lets the position be reset afterwards.
            using (XmlReader reader = XmlReader.Create(XMLStream))
            {
                    try
                    {
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                // Only element nodes count; for example, "<a><b/></a>" gives 2.
                                amount++;
                            }
                        }
                    }
                    catch (XmlException e)
                    { // there was malformed xml
                        result = false;
                        Log.Error("exceptionInfo: " + e.Message + " in " + XMLStream.Name+" ");
                        // Line info is taken before the stream closes. LineNumber is 1-based, so
                        // the loop below stops on the failing line.
                        IXmlLineInfo info = (IXmlLineInfo)reader;
                        string InName = XMLStream.Name ;
                        // The stream is closed at this point so the file can be reopened to find
                        // the failing line, and the rewind after the count is then skipped.
                        XMLStream.Close();
                        using (Stream fileStream = File.Open(InName, FileMode.Open))
                        {
                            using (StreamReader tempFileStream = new StreamReader(fileStream))
                            {
                                string line = null;
                                for (int i = 0; i < info.LineNumber; i++)
                                {
                                    line = tempFileStream.ReadLine();
                                }

                                Log.Trace("line is " + line);
                            }
                            fileStream.Close();
                        }
                    }
            }
            // Also called on failure, with the elements counted before the error.
            CallbackReceiver.SetMaxProgress(amount);

            if (result)
            {
                // Rewinds only on success, so the caller's parse starts at the first byte.
                XMLStream.Position = 0; // reset to start position
            }

            return result;
        }


    }
}

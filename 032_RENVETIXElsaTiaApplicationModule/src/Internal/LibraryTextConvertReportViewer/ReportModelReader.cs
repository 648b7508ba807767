/*
 * Parses a plain-text text conversion report into a ReportModel by reading it one line at a time.
 * DetectContext classifies each line read into a ContextType. ReadNextAll walks the lines and
 * hands project headers, document headers and text-difference headers to the matching Read method.
 * Those methods call back into ReadNextAll for the level below them, so projects hold documents
 * and documents hold text sections. The fields LineNumber, NextLine and NextContext are shared by
 * all these methods and always describe the last line read. ReportModelHelper separately turns
 * counts into a short summary string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal.LibraryTextConvertReportViewer
{
    public class ReportModelReader
    {
        /// <summary>
        /// Count of lines read so far; ReadNextAll compares it with a saved value to tell whether a
        /// nested reader consumed any line.
        /// </summary>
        int LineNumber;
        /// <summary>
        /// The current line; each Read method starts with it set to the header it handles and
        /// returns with it on the first line it did not consume.
        /// </summary>
        string NextLine;
        /// <summary>
        /// Classification of NextLine, set only by DetectContext.
        /// </summary>
        ContextType NextContext;
        /// <summary>
        /// Open only while the using block in InitializeReportModel runs.
        /// </summary>
        StreamReader StringReader;

        ReportModel Report;

        public string ReportFilePathName { get; }

        bool AtEnd => NextContext == ContextType.AtEnd;

        public ReportModelReader(string reportFilePathName)
        {
            ReportFilePathName = reportFilePathName;
        }

        /// <summary>
        /// Once the end is reached no further read is attempted, so NextLine stays null and the
        /// call returns false.
        /// </summary>
        bool ReadNextLine()
        {
            if (AtEnd) return false;

            NextLine = StringReader.ReadLine();
            LineNumber++;
            DetectContext();

            return !AtEnd;
        }

        /// <summary>
        /// Order matters: a line matching "## Project" is never tested for a differences header.
        /// Any unmatched line, including the body lines of a difference, becomes Unknown, and the
        /// text readers depend on that.
        /// </summary>
        void DetectContext()
        {
            var text = NextLine?.Trim();

            if (text == null)
            {
                NextContext = ContextType.AtEnd;
            }
            else if (text.StartsWith("## Project"))
            {
                NextContext = ContextType.Project;
            }
            else if (text.StartsWith("- Document"))
            {
                NextContext = ContextType.Document;
            }
            else if (text.Contains("Text differences ("))
            {
                if (text.Contains("TLT Text"))
                {
                    NextContext = ContextType.DocumentText;
                }
                else if (text.Contains("Quotation(text)"))
                {
                    NextContext = ContextType.QuotationText;
                }
                else
                {
                    NextContext = ContextType.Unknown;
                }
            }
            else
            {
                NextContext = ContextType.Unknown;
            }
        }

        /// <summary>
        /// Each call builds a new model and reads the file again.
        /// </summary>
        internal ReportModel ReadModel()
        {
            InitializeReportModel();
            return Report;
        }

        void InitializeReportModel()
        {
            Report = new ReportModel(ReportFilePathName);

            // A missing or empty path is not an error; the model is returned holding only the path
            // and no projects.
            if (string.IsNullOrEmpty(ReportFilePathName) || !File.Exists(ReportFilePathName)) return;

            // The second argument lets StreamReader detect the encoding from a byte order mark.
            using (StringReader = new StreamReader(ReportFilePathName, true))
            {
                ReadNextAll(ContextType.Project);
            }
        }

        /// <summary>
        /// Reads the current section if it is of the specified context
        /// Does nothing otherwise
        /// </summary>
        void ReadNext(ContextType expectedContext)
        {
            if (AtEnd || NextContext != expectedContext) return;

            switch (NextContext)
            {
                case ContextType.Project:
                    ReadProject();
                    break;

                case ContextType.Document:
                    ReadDocument();
                    break;

                case ContextType.DocumentText:
                    ReadDocumentDifferences();
                    break;

                case ContextType.QuotationText:
                    ReadQuotationDifferences();
                    break;
            }
        }

        void ReadNextAll(ContextType expectedContext)
        {
            // AnyText is a grouping value: text sections of either kind are handled at the same
            // level.
            var performTypes = expectedContext == ContextType.AnyText
                ? new[] { ContextType.DocumentText, ContextType.QuotationText }
                : new[] { expectedContext };

            // Stop contexts are the headers of the same or an enclosing level, so a nested loop
            // returns and lets its caller handle that header. For example, a Document loop ends at
            // the next "## Project" line, which the Project loop then handles.
            var stopTypes = expectedContext switch
            {
                ContextType.Project => new[] { ContextType.AtEnd },
                ContextType.Document => new[] { ContextType.Project, ContextType.AtEnd },
                ContextType.DocumentText or ContextType.QuotationText or ContextType.AnyText => new[] { ContextType.Project, ContextType.Document, ContextType.AtEnd },
                _ => new[] { ContextType.AtEnd },
            };

            bool PerformNow() => performTypes.Contains(NextContext);

            var lastNumber = LineNumber;

            do
            {
                // A line is read when nothing was consumed since the last handled section, or when
                // the current line is not one this loop handles. The first case also moves past a
                // header whose parsing returned early, which would otherwise be handled again
                // forever. When a nested reader stops on a matching header, LineNumber has moved,
                // so that header is handled without reading past it.
                if (LineNumber == lastNumber || !PerformNow()) ReadNextLine();

                if (PerformNow())
                {
                    lastNumber = LineNumber;
                    ReadNext(NextContext);
                }
            }
            while (!AtEnd && !stopTypes.Contains(NextContext));
        }

        /// <summary>
        /// Example: "## Project: 42 - "Demo"" gives id "42" and name "Demo". Without " - " after
        /// the id, or with it at position 0, the whole trimmed remainder becomes the id and the
        /// name stays empty.
        /// </summary>
        void ReadProject()
        {
            var text = NextLine;

            // "## Project: <project id> - <project name>"

            // Capture Id
            string idMarker = "Project: ";
            var idIndex = text.IndexOf(idMarker);
            // A header without the marker adds no project and reads none of its documents.
            if (idIndex < 0) return;

            text = text.Substring(idIndex + idMarker.Length);

            // Capture Name: "<project id> - <project name>"
            var separator = " - ";
            var nameIndex = text.IndexOf(separator);

            string projectId;
            var projectName = string.Empty;
            if (nameIndex > 0)
            {
                projectId = text.Substring(0, nameIndex).Trim();
                projectName = text.Substring(nameIndex + separator.Length);
                projectName = StripQuotes(projectName);
            }
            else
            {
                projectId = text.Trim();
            }

            Report.AddProject(projectId, projectName);

            ReadNextAll(ContextType.Document);
        }

        void ReadDocument()
        {
            var text = NextLine;

            // "- Document: <document name>"

            string prefix = "Document: ";
            var i = text.IndexOf(prefix);
            if (i < 0) return;

            var docName = text.Substring(i + prefix.Length).Trim();
            docName = StripQuotes(docName);

            Report.AddDocument(docName);

            // Reads this document's text sections until the next document or project header, or
            // the end.
            ReadNextAll(ContextType.AnyText);
        }

        void ReadDocumentDifferences()
        {
            ReadTextDifferences(ContextType.DocumentText);
        }

        void ReadQuotationDifferences()
        {
            var text = NextLine;

            // "Quotation(text): <document name> [ ..."
            // only the name before " [ " is relevant
            string prefix = "Quotation(text): ";
            var i = text.IndexOf(prefix);
            if (i < 0) return;

            text = text.Substring(i + prefix.Length);
            string suffix = " [ ";
            var j = text.IndexOf(suffix);

            // Sometimes missing, ends with suffix
            if (j > 0) text = text.Substring(0, j);

            // Example: `Quotation(text): "Doc A" [ 3 ]` gives the name Doc A.
            var docName = StripQuotes(text.Trim());

            Report.AddQuotation(docName);

            ReadTextDifferences(ContextType.QuotationText);
        }

        /// <summary>
        /// Starts by reading past the section header, then collects pairs until
        /// ReadNextTextDifference returns null. That happens at the end, at any classified header,
        /// and also when a pair fails to parse. In that last case the section's later pairs are not
        /// read here, and the enclosing ReadNextAll passes over them as Unknown lines.
        /// </summary>
        void ReadTextDifferences(ContextType contextType)
        {
            ReadNextLine();

            TextDifferencePair textDiff;
            do
            {
                textDiff = ReadNextTextDifference();
                if (textDiff != null)
                {
                    Report.AddTextDifference(contextType, textDiff);
                }
            }
            while (textDiff != null);
        }

        TextDifferencePair ReadNextTextDifference()
        {
            // Difference lines are recognized only while the current line is Unknown.
            if (AtEnd || NextContext != ContextType.Unknown) return null;

            // skip white space control mark, usually preceeded by empty line
            if (NextLine.TrimStart().StartsWith("»")) ReadNextLine();

            TextDifferencePair differencePair = null;

            // expected: one line starting with Left, then one line starting with Right
            var leftDifference = ReadTextDifferenceLine();
            // Each accepted ReadTextDifferenceLine moves one line forward, so the Right line is
            // parsed only after a Left line was accepted.
            if (leftDifference != null)
            {
                var rightDifference = ReadTextDifferenceLine();
                if (rightDifference != null)
                {
                    differencePair = new TextDifferencePair(leftDifference, rightDifference);
                }
            }

            // Runs even when parsing failed, so every call consumes at least one line.
            SkipToNextDifferenceStart();

            return differencePair;
        }

        /// <summary>
        /// Always reads at least one line, so the line right after a parsed Right line is dropped.
        /// It then skips blank lines and lines holding only a double quote, and returns early at
        /// the end or at a classified header.
        /// </summary>
        void SkipToNextDifferenceStart()
        {
            string text;
            do
            {
                ReadNextLine();

                if (AtEnd || NextContext != ContextType.Unknown) return;

                text = NextLine.Trim();
            }
            while (string.IsNullOrEmpty(text) || text == "\"");
        }

        TextDifference ReadTextDifferenceLine()
        {
            // Example: `>Left "ab cd" @12(4)` gives side "Left" once the '>' is removed, location
            // 12, expected length 4 and description abcd. The middle tokens are joined without
            // separators, so spaces inside the text are lost.
            var list = NextLine.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (list.Length < 3) return null;

            var isLeft = list.First().Trim();
            if (string.IsNullOrEmpty(isLeft)) return null;

            if (isLeft.First() == '>')
            { isLeft = isLeft.Substring(1); }

            var locationInfo = list.Last().Trim();
            if (string.IsNullOrEmpty(locationInfo) || locationInfo.First() != '@') return null;

            locationInfo = locationInfo.Substring(1);

            int nExpectedLength = -1;
            var ia = locationInfo.IndexOf('(');
            // ia > 0 requires text before '('; a missing ')' gives ib = -1 and also rejects the
            // line.
            if (ia > 0)
            {
                var ib = locationInfo.IndexOf(')');
                if (ib < ia) return null;

                // int.Parse throws on non-numeric text, and nothing here catches it.
                nExpectedLength = int.Parse(locationInfo.Substring(ia + 1, (ib - ia - 1)));
                locationInfo = locationInfo.Substring(0, ia);
            }

            var nLocation = int.Parse(locationInfo);

            var description = string.Join(string.Empty, list.Skip(1).Take((list.Length - 2)));
            description = StripQuotes(description);

            if (nExpectedLength < 0)
            {
                nExpectedLength = GetLengthFromDescription(description);
            }

            // Moves to the following line only after a successful parse; a rejected line stays
            // current.
            ReadNextLine();
            return new TextDifference(isLeft, nLocation, nExpectedLength, description);
        }

        /// <summary>
        /// Removes one enclosing pair of double quotes, so a text of just two quotes becomes empty.
        /// A lone quote or unquoted text is returned unchanged.
        /// </summary>
        static string StripQuotes(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Length < 2 || text.First() != '"' || text.Last() != '"') return text;
            return text.Substring(1, text.Length - 2);
        }

        /// <summary>
        /// Example: a 5-character description with two backslashes gives 3.
        /// </summary>
        static int GetLengthFromDescription(string text)
        {
            // Turns "a short text\Related Material Document\" into its length
            // there are 3 chars that use extra bytes for writing: space, return, and backslash
            var countEscaped = text.Count(ch => ch == '\\');
            return text.Length - countEscaped;
        }
    }

    static class ReportModelHelper
    {
        /// <summary>
        /// Joins only the positive counts with " - ". For example, (2, 5, 0, 9) gives "Prj: 2 -
        /// Doc: 5 - Dif: 9", and all-zero counts give an empty string.
        /// </summary>
        internal static string ReportSummary(int projects, int documents, int quotations, int differences)
        {
            // no loc: report message
            var fragments = new List<string>();

            if (projects > 0)
            {
                fragments.Add($"Prj: {projects}");
            }

            if (documents > 0)
            {
                fragments.Add($"Doc: {documents}");
            }

            if (quotations > 0)
            {
                fragments.Add($"Quo: {quotations}");
            }

            if (differences > 0)
            {
                fragments.Add($"Dif: {differences}");
            }

            return string.Join(" - ", fragments);
        }
    }
}

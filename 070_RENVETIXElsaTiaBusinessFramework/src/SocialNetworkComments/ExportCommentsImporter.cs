/*
 * Turns a semicolon-separated spreadsheet export of social network comments into a
 * CommentsDocument. Process looks in the first rows for a "Source URL" entry and detects the
 * network from it. It then locates the column header row and maps each later row into a
 * column-name-to-text dictionary for SocialNetworkComment.Parse. When at least one comment parses,
 * it writes the document into WorkDirectory and stores the results in the properties. Codes, Links
 * and DocumentGroups all read from that CommentsDocument, and are empty until a Process call has
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.SocialNetworkComments
{
    public class ExportCommentsImporter
    {
        private readonly static NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// In the metadata rows, the key is in column 0 and its value in column 1.
        /// </summary>
        private const int SourceUrlKeyColumn = 0;
        private const int SourceUrlValueColumn = 1;
        private readonly SpreadsheetParser SpreadsheetParser;
        private readonly string FileName;

        public CommentsDocument? CommentsDocument { get; private set; }
        public string? SourceUrl { get; private set; }
        public string? FilePath { get; private set; }
        public SocialNetwork SocialNetwork { get; private set; }

        private string? _WorkDirectory;
        public string WorkDirectory
        {
            // On first read, creates a path for a new unique subdirectory under the system temp
            // folder. Setting the property replaces that path. Process creates the directory if
            // needed.
            get { return _WorkDirectory ?? (_WorkDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())); }
            set { _WorkDirectory = value; }
        }

        public ExportCommentsImporter(string originalFileName)
        {
            // Keeps only the bare name, for example "export" from a path ending in "export.csv".
            // It names the output file.
            FileName = Path.GetFileNameWithoutExtension(Path.GetFileName(originalFileName));
            // Cells are separated by ';'.
            SpreadsheetParser = new(originalFileName, ';');
        }

        public CommentsDocument? Process(out string? errorMessage)
        {
            SpreadsheetParser.Process(false);

            // Only the first sheet is read.
            var spreadSheet = SpreadsheetParser.Cells[0];

            string? sourceUrl = null;
            var firstContentRow = 0;

            // Only the first seven rows are searched for the "Source URL" key.
            for (var i = 0; i < 7 && i < spreadSheet.Count; i++)
            {
                if (spreadSheet[i][SourceUrlKeyColumn].Text != "Source URL") continue;
                sourceUrl = spreadSheet[i][SourceUrlValueColumn].Text;
                // If a "Timezone" row directly follows, content starts two rows below the source
                // URL instead of one.
                if (spreadSheet[i + 1][SourceUrlKeyColumn].Text == "Timezone")
                    firstContentRow = i + 2;
                else
                    firstContentRow = i + 1;

                // Skips further rows that have a key but an empty value column. It stops at the
                // first row with both columns filled, or with an empty key, which is taken as the
                // header row. Example: Source URL at row 0 and Timezone at row 1 give start 2. If
                // row 2 has text only in column 0, the header becomes row 3.
                while (firstContentRow < spreadSheet.Count - 1 && !string.IsNullOrEmpty(spreadSheet[firstContentRow][SourceUrlKeyColumn].Text))
                {
                    if (string.IsNullOrEmpty(spreadSheet[firstContentRow][SourceUrlValueColumn].Text))
                    {
                        firstContentRow++;
                        continue;
                    }

                    break;
                }

                // Only the first "Source URL" row found is used.
                break;
            }

            if (string.IsNullOrEmpty(sourceUrl))
            {
                errorMessage = "Could not parse source URL.";
                return null;
            }

            var socialNetwork = sourceUrl!.ToSocialNetwork();
            if (socialNetwork == SocialNetwork.Unsupported)
            {
                errorMessage = "Could not detect supported social network from " + sourceUrl;
                return null;
            }

            // Maps column index to column name. Header cells with no text are left out, so those
            // columns are never read.
            var headerRow = new Dictionary<int, string>();
            var headerCells = spreadSheet[firstContentRow];
            for (var columnIndex = 0; columnIndex < headerCells.Count; columnIndex++)
            {
                var cell = headerCells[columnIndex];
                if (!string.IsNullOrEmpty(cell.Text)) headerRow[columnIndex] = cell.Text;
            }

            var rowCount = spreadSheet.Count;
            var socialNetworkComments = new List<SocialNetworkComment>();
            // Each row after the header becomes a name-to-text dictionary. Parse returns null for
            // rows it rejects, and those rows are dropped.
            for (var rowIndex = firstContentRow + 1; rowIndex < rowCount; rowIndex++)
            {
                var rowValue = new Dictionary<string, string>();
                var valueRow = spreadSheet[rowIndex];
                foreach (var (columnIndex, column) in headerRow)
                {
                    var cell = valueRow[columnIndex];
                    rowValue[column] = cell.Text;
                }

                var socialNetworkComment = SocialNetworkComment.Parse(socialNetwork, rowValue);
                if (socialNetworkComment != null) socialNetworkComments.Add(socialNetworkComment);
            }

            // The output file is created only if at least one comment parsed. Otherwise only
            // errorMessage is set, and the properties keep their previous values.
            if (socialNetworkComments.Count > 0)
            {
                var workDirectory = WorkDirectory;
                if (!Directory.Exists(workDirectory)) Directory.CreateDirectory(workDirectory);
                if (Log.IsDebugEnabled) Log.Debug("Using output directory: {DirectoryName}", workDirectory);

                SocialNetwork = socialNetwork;
                FilePath = Path.Combine(workDirectory!, FileName + ".atext3");
                // Constructing the document writes the file straight away at FilePath.
                CommentsDocument = new CommentsDocument(FilePath, sourceUrl, socialNetworkComments);
                SourceUrl = sourceUrl;
                errorMessage = null;

                return CommentsDocument;
            }
            errorMessage = "Could not parse comments, maybe the spreadsheet format is not as expected.";

            return null;
        }

        public IEnumerable<Code> Codes 
        {
            get
            {
                // The HashSet removes duplicate codes, such as several comments by the same user.
                var codes = new HashSet<Code>();
                if (CommentsDocument is { } commentsDocument)
                {
                    foreach (var code in commentsDocument.Links.Select(link => link.Code))
                    {
                        codes.Add(code);
                    }
                }
                return codes;
            }
        }

        /// <summary>
        /// Returns an empty list when no document has been produced.
        /// </summary>
        public IEnumerable<Link> Links => CommentsDocument?.Links ?? new List<Link>();
        public IEnumerable<DocumentGroup> DocumentGroups 
        { 
            get
            {
                var documentGroups = new List<DocumentGroup>();
                if (CommentsDocument is { } commentsDocument)
                {
                    documentGroups.Add(commentsDocument.DocumentGroup);
                }
                return documentGroups;
            } 
        }
    }
}

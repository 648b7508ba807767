/*
 * Exports a flat list of non-smart tags into a single-sheet workbook and returns the path held in
 * the workbook's XMLFile. CreateMatrix must run first, because it fills the group lookup and the
 * per-tag group-name lists that CreateXML and WriteTag read. CreateXML sorts the distinct group
 * names and may write a frozen header. It then writes one row per tag, ordered by folder bucket
 * and then by full name. Each row holds the tag name, its comment and one column per group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.ExcelExport;

using RENVETIX.ElsaTia.I18N;

using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

using RENVETIX.ElsaTia.CoreFramework.Model;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    public class XMLCodeListExportGenerator
    {
        private List<Tag> Tags;
        private Dictionary<String, TagGroup> Groups;
        /// <summary>
        /// Holds the distinct names of each tag's groups; CreateMatrix fills it and WriteTag reads
        /// it row by row.
        /// </summary>
        private Dictionary<Tag, List<String>> TagGroupMapping;
        private List<String> GroupNames;
        private bool CreateHeader;
        private ProjectSession Session;

        public XMLCodeListExportGenerator(ProjectSession session, List<Tag> tags, Boolean createHeader)
        {
            Session = session;
            CreateHeader = createHeader;
            // Smart tags are dropped once here, and every later step works only on this filtered
            // list.
            this.Tags = tags.Where(t => !t.IsSmart).ToList();
            this.Groups = new Dictionary<String, TagGroup>();
            this.TagGroupMapping = new Dictionary<Tag, List<String>>();
        }

        public void CreateMatrix()
        {
            foreach (var tag in this.Tags)
            {
                var tgList = new List<String>();
                this.TagGroupMapping[tag] = tgList;

                foreach (var tg in tag.TagGroups)
                {
                    if (!tgList.Contains(tg.Name))
                        tgList.Add(tg.Name);
                    // Groups are keyed by name, so when two groups share a name only the first one
                    // met is kept, and they share one column.
                    if (!this.Groups.ContainsKey(tg.Name))
                        this.Groups[tg.Name] = tg;
                }
            }
        }


        public string CreateXML(string exportFilePath)
        {
            string file1 = string.Empty;
			
			WorkBook workBook = new WorkBook();

			try
			{				
				WorkSheet codesSheet = workBook.NewSheet("Codes".NlsNeutral());

				if (this.CreateHeader)
					WriteHeader(codesSheet);

				// Sorting fixes each group's column: with groups B and A, column three holds A and
				// column four holds B in every row.
				this.GroupNames = this.Groups.Keys.ToList<String>();
				this.GroupNames.Sort();

				foreach (var tag in this.Tags
					.OrderBy(GetFolderSortBucket)
					.ThenBy(t => t.GetFullName(true)))
				{
					WriteTag(codesSheet, tag);
				}
				codesSheet.WriteData();
				workBook.WriteData();
				file1 = workBook.XMLFile;
			}
			catch (Exception)
			{
			}

            // Any failure while building the workbook is swallowed, and the caller then gets an
            // empty string instead of a file.
            return file1;
        }

        private void WriteHeader(WorkSheet sheet)
        {
            //we need this many columns for groups
            int maxCols = this.Groups.Count;

            Row row = sheet.NewFrozenRow();

            // the first colum is the name / code
            row.AddBoldCell((string)UiStrings.Global__Code.UiString());

            // the second column is the comment
            row.AddBoldCell((string)UiStrings.Global__Comment.UiString());

            // other columns for groups
            var codeGroupTitle = UiStrings.XMLCodeListExportGenerator__Code_Group_〳0〵.UiString();
            // Header titles are numbered 1..n rather than named; the group names themselves appear
            // in the data cells below.
            for (int i = 0; i < maxCols; i++)
            {
                row.AddBoldCell(String.Format((string)codeGroupTitle, (i + 1)));
            }

            row.WriteData();
        }

        private void WriteTag(WorkSheet sheet, Tag tag)
        {
            Row row = sheet.NewRow();

            Cell cell = row.NewCell(tag.GetFullName(true));
            if (tag.ColorDefinition != null)
            {
                RgbColorValue tagColor = tag.ColorDefinition.ForgroundColorValue;

                System.Windows.Media.Color color = System.Windows.Media.Color.FromRgb(
                    tagColor.Red,
                    tagColor.Green,
                    tagColor.Blue
                );
                cell.ForegroundColor = color;
            }
            cell.WriteData();

            string comment = String.Empty;

            if (tag.HasComments)
            {
                comment = Session.GetTextDocument(tag.Comment.Medium).Text;
                // Comments that span lines (contain a carriage return) are wrapped in double
                // quotes.
                if (comment.Contains('\r'))
                    comment = "\"".NlsNeutral() + comment + "\"".NlsNeutral();
            }

            row.AddCell(comment);

            // Falls back to an empty list when CreateMatrix has no entry for this tag, which
            // leaves every group cell blank.
            List<String> tgList = new List<String> ();
            if (this.TagGroupMapping.ContainsKey(tag))
            {
                tgList = this.TagGroupMapping[tag];
            }
            // Writes one cell per sorted group so the columns line up with the header; the cell
            // holds the group name when the tag belongs to that group and is empty otherwise.
            foreach (var tagGroup in this.GroupNames)
            {
                String link = String.Empty;
                if (tgList.Contains(tagGroup))
                    link = tagGroup;

                row.AddCell(link);
            }

            row.WriteData();
        }
        
        internal int GetFolderSortBucket(Tag tag)
        {
            return GetFolderSortBucket(tag, Session?.Project?.TagFolderId);
        }

        /// <summary>
        /// Returns 0 when the tag's nearest folder is not the root tag folder and 1 otherwise, so
        /// tags in subfolders sort before tags at the root or with no folder. Without a known root
        /// id, any folder counts as non-root.
        /// </summary>
        internal static int GetFolderSortBucket(Tag tag, Guid? rootTagFolderId)
        {
            Folder containingFolder = GetContainingFolder(tag);

            if (containingFolder != null && containingFolder.Id != rootTagFolderId)
                return 0;

            return 1;
        }
        
        private static Folder GetContainingFolder(Tag tag)
        {
            // Walks up the parent chain and returns the first folder found, so a child tag with no
            // folder of its own takes its ancestor's folder.
            for (Tag t = tag; t != null; t = t.Parent)
            {
                if (t.Folder != null)
                    return t.Folder;
            }

            return null;
        }
    }
}

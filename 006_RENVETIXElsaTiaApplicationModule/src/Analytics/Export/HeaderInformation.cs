/*
 * Captures, at construction, an export's table, session, current user, project and creation time.
 * It renders them as a short text block: table name, project name, then a created-by line. The
 * virtual members return empty defaults that derived types can override.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Export
{
    public class HeaderInformation
    {
        public HeaderInformation(DataTable table, ProjectSession session)
        {
            Table = table;
            Session = session;
            User = session.CurrentUser;
            Project = session.Project;
            CreatedTime = DateTime.Now;
        }

        public DataTable Table { get; }
        public ProjectSession Session { get; }
        public Project Project { get; }
        public User User { get; }
        public DateTime CreatedTime { get; }
        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns it.
        /// </summary>
        public List<string> GloablFilters { get; set; }
        public ExportValue ExportValue { get; set; }
        
        /// <summary>
        /// Appends the created-by line without a line break of its own, then ends it and adds one
        /// blank line after it.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append(Table.TableName);
            sb.AppendLine();
            sb.AppendLine(Project.Name);
            sb.AppendLine();
            sb.Append(string.Format(UiStrings.Global__Report_created_by_〳0〵_on_〳1〵, User.Name, CreatedTime));
            sb.AppendLine();

            sb.AppendLine();
            return sb.ToString();
        }
        
        public virtual List<string> TextExportLabels()
        {
            return new List<string>();
        }

        public virtual string GetExportValueTerm()
        {
            return string.Empty;
        }
    }
}

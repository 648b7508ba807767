using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXDocumentGroupItem
    {
        public string DocumentName;
        public HashSet<string> Groups;

        public RENVETIXDocumentGroupItem()
        {
            Groups = new HashSet<string>();
            DocumentName = null;
        }

        public void addGroupName(string name)
        {
            Groups.Add(name);
        }

        public string XMLString()
        {
            if (DocumentName == null)
            {
                return null;
            }

            var builder = new StringBuilder();
            builder.Append("<document name=\"");
            builder.Append(SecurityElement.Escape(DocumentName));
            builder.Append("\">");
            if (Groups.Count > 0)
            {
                builder.Append("<groups>");
                foreach(var group in Groups)
                {
                    builder.Append("<group>");
                    builder.Append(SecurityElement.Escape(group));
                    builder.Append("</group>");
                }
                builder.Append("</groups>");
            }
            builder.Append("</document>\n");

            return Regex.Replace(builder.ToString(), @"\u000B", string.Empty);
        }
    }
}

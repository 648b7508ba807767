using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXDocumentGroupItem
    {

        #region Construction
        public RENVETIXDocumentGroupItem()
        {
            Groups = new();
            DocumentName = null;
        }
        #endregion

        #region Public Members
        public string DocumentName;
        public HashSet<string> Groups;

        public void addGroupName(string name)
        {
            Groups?.Add(name);
        }
        public string XMLString()
        {
            // Do not return a document object without a name
            if (DocumentName == null)
            {
                return null;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("<document name=\"")
              .Append(SecurityElement.Escape(DocumentName))
              .Append("\">");
            if (Groups?.Count > 0)
            {
                sb.Append("<groups>");
                foreach (string s in Groups)
                {
                    sb.Append("<group>")
                      .Append(SecurityElement.Escape(s))
                      .Append("</group>");
                }
                sb.Append("</groups>");
            }
            sb.Append("</document>\n");
            return Regex.Replace(sb.ToString(), @"\u000B", string.Empty);
        } 
        #endregion
    }
}

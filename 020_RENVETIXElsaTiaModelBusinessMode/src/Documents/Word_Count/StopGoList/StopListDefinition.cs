/*
 * Parses one definition line of the form "name = resourcefile; guid" into a list name, a resource
 * name and a GUID. For example, "Basic = lists/basic-en.txt; x" gives the name "Basic" and the
 * resource name "basic_en", and because "x" is not a GUID it gets a new random GUID.
 */
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
    public class StopListDefinition
    {
        public string StopListName { get; private set; }
        public string StopListResourceName { get; private set; }
        public Guid StopListGuid { get; private set; }
        public StopListDefinition(string line)
        {
            // A line with no '=' or with more than one leaves all properties unset, so IsValid is
            // false.
            string[] strs = line.Split('=');
            if (strs.Length == 2)
            {
                StopListName = strs[0].Trim();
                strs = strs[1].Split(';');
                if (strs.Length == 2)
                {
                    // Drops the directory and the extension, then turns hyphens into underscores.
                    string resName = Path.GetFileNameWithoutExtension(strs[0].Trim());
                    resName = resName.Replace('-', '_');
                    StopListResourceName = resName;
                    if (Guid.TryParse(strs[1], out Guid gd))
                    {
                        StopListGuid = gd;
                    }
                    else
                    {
                        // A new GUID is made on each parse, so the same line parsed twice gives
                        // two different GUIDs.
                        StopListGuid = Guid.NewGuid();
                    }
                }
            }
        }
        /// <summary>
        /// Checks only the name and the resource name; once the resource name is set, a GUID has
        /// always been assigned as well.
        /// </summary>
        public bool IsValid

        { get { return !string.IsNullOrEmpty(StopListName) && !string.IsNullOrEmpty(StopListResourceName); } }
    }
}

/*
 * Pairs an optional group type label with a group name and formats the two as one display name.
 */
using RENVETIX.ElsaTia.Common;
using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class GroupDefinition
    {
        public UiString GroupType { get; }
        public string Name { get; }

        public GroupDefinition(UiString label, string value)
        {
            GroupType = label;
            Name = value;
        }
        public GroupDefinition(string value)
        {
            GroupType = UiString.Empty;
            Name = value;
        }

        /// <summary>
        /// Example: type "Keywords" with name "Ethics" gives "Keywords::Ethics". An empty type
        /// gives just "Ethics".
        /// </summary>
        public UiString GroupName
        {
            get
            {
                if (string.IsNullOrEmpty(GroupType))
                {
                    return Name.UiString();
                }
                return String.Format("{0}::{1}".NlsNeutral(), GroupType, Name).UiString();
            }
        }
    }
}

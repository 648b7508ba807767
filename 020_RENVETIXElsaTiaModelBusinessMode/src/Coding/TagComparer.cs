/*
 * Orders tags by Name using culture-sensitive string.Compare; a null Name sorts before any other
 * name.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    internal class TagComparer : IComparer<Tag>
    {
        #region public methods

        public int Compare(Tag tag1, Tag tag2)
        {
            return string.Compare(tag1.Name, tag2.Name);
        }

        #endregion
    }
}

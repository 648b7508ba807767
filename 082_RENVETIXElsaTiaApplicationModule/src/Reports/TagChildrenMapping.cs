/*
 * Mirrors a tag and all of its descendants as a tree built once at construction, and marks which
 * tags should have their properties written in a report.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Extensions;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Reports
{
    public class TagChildrenMapping
    {
        public Tag Parent { get; private set; }
        public List<TagChildrenMapping> Children { get; private set; }

        public bool ShallWriteProperties { get; private set; }

        public TagChildrenMapping(Tag tag)
        {
            this.Parent = tag;
            ShallWriteProperties = tag.EffectiveType == EffectiveType.Category || tag.EffectiveType == EffectiveType.Global;
            this.Children = new List<TagChildrenMapping>();
            foreach (var child in tag.Children)
            {
                this.Children.Add(new TagChildrenMapping(child));
            }
        }

        /// <summary>
        /// Depth-first search of this node and its subtree; returns true if the tag is found
        /// anywhere in it.
        /// </summary>
        public bool DoesListsTag(Tag tag)
        {
            if (this.Parent == tag)
            {
                return true;
            }
            foreach (var child in Children)
            {
                if (child.DoesListsTag(tag))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Flattens the subtree into the dictionary in pre-order, mapping each tag to its
        /// ShallWriteProperties flag; an existing key is overwritten, not rejected.
        /// </summary>
        public void CreateReportTagList(Dictionary<Tag, bool> tagList)
        {
            tagList[this.Parent] = this.ShallWriteProperties;
            foreach (var child in Children)
            {
                child.CreateReportTagList(tagList);
            }
        }
    }
}

/*
 * Builds a codebook from tags. Each tag becomes a code placed under the codes of its ancestor tags
 * and folders, below a given root folder. The codebook also keeps named sets that group codes.
 * Sets are found by name, so registering a set again with the same name adds codes to the existing
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    /// <summary>
    /// A codebook: Transferes root tag folder into codes + sets
    /// </summary>
    public class CodebookModel : CodebookHierarchieEntity
    {
        private List<SetModel> _Sets = new List<SetModel>();
        public IReadOnlyCollection<SetModel> Sets => _Sets;

        /// <summary>
        /// Origin of the codebook
        /// </summary>
        public string Origin { get; }

        public CodebookModel(string origin)
        {
            Origin = origin;
        }

        /// <summary>
        /// A null tag returns null with wasAlreadyThere false. Otherwise the ancestor path is
        /// consolidated first and the tag is placed under its last element; wasAlreadyThere
        /// reflects only the tag's own code, not its ancestors.
        /// </summary>
        internal CodeModel ConsolidateCodeModel(Tag tag, Folder rootTagFolder, Func<Entity, string> descriptionGetter, Func<Entity, int> colorGetter, out bool wasAlreadyThere)
        {
            wasAlreadyThere = false;
            if (tag == null)
            {
                return null;
            }
            var parentEntities = GetParentEntities(tag, rootTagFolder);
            return ConsolidateChildHierarchieCodeModels(parentEntities, descriptionGetter, colorGetter)
                .ConsolidateChildCodeModel(tag, descriptionGetter, colorGetter, out wasAlreadyThere);
        }

        /// <summary>
        /// Returns ancestors from the outermost down. For tag C with parent tag B, whose parent is
        /// A, and A in folder F2 inside F1 inside the root, the result is [F1, F2, A, B]. Folders
        /// are taken from the topmost tag, or from the tag itself when it has no parent tag. The
        /// root folder is left out, and if the root is not an ancestor the walk goes to the top
        /// folder.
        /// </summary>
        private static IReadOnlyCollection<Entity> GetParentEntities(Tag tag, Folder rootTagFolder)
        {
            List<Entity> parents = new List<Entity>();
            for (Tag parentTag = tag.Parent; parentTag != null; parentTag = parentTag.Parent)
            {
                parents.Insert(0, parentTag);
            }
            for (Folder parentFolder = (parents.Count > 0 ? parents[0] : tag).Folder; parentFolder != null && parentFolder != rootTagFolder; parentFolder = parentFolder.Folder)
            {
                parents.Insert(0, parentFolder);
            }
            return parents;
        }

        internal void RegisterSetForCode(CodeModel code, Guid id, string name, string description)
        {
            RegisterSetFor(id, name, description).AddCode(code);
        }

        /// <summary>
        /// Lookup is by name, so an existing set with that name is reused and the given id and
        /// description are ignored.
        /// </summary>
        internal SetModel RegisterSetFor(Guid id, string name, string description)
        {
            SetModel set = GetSetNamed(name);
            if (set == null)
            {
                set = AddSet(id, name, description);
            }
            return set;
        }

        /// <summary>
        /// Does no duplicate check; RegisterSetFor is the path that reuses sets by name.
        /// </summary>
        internal SetModel AddSet(Guid id, string name, string description = null)
        {
            var set = new SetModel(id, name, description);
            _Sets.Add(set);
            return set;
        }

        private SetModel GetSetNamed(string name)
        {
            return _Sets.FirstOrDefault(s => s.Name == name);
        }
    }
}

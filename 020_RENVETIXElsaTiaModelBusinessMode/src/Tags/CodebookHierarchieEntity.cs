/*
 * Base for a tree of code models, in which each node keeps an ordered list of child codes. Lookups
 * match codes by entity Id. Consolidation walks a path of entities from the top down: at each
 * level it reuses the child code with that entity's Id, or creates one from a Folder or Tag, then
 * goes on from that child. CodeModel is itself such a node, since consolidation calls its methods
 * on the returned codes.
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
    public abstract class CodebookHierarchieEntity
    {
        /// <summary>
        /// Insertion order is kept, and it decides which match the searches below return first.
        /// </summary>
        protected List<CodeModel> _Codes = new List<CodeModel>();
        public IReadOnlyCollection<CodeModel> Codes => _Codes;

        protected CodebookHierarchieEntity()
        {
        }

        protected virtual void AddCode(CodeModel code)
        {
            _Codes.Add(code);
        }

        /// <summary>
        /// Searches direct children only; a code matches when its Id equals the entity's Id.
        /// </summary>
        protected CodeModel FindDirectChildCode(Entity entity)
        {
            Guid entityId = entity.Id;
            return _Codes.FirstOrDefault(c => c.Id == entityId);
        }

        /// <summary>
        /// Depth-first over the children in order, returning the first code found in any child's
        /// subtree, or null if none matches.
        /// </summary>
        internal virtual CodeModel FindCodeInSubtree(Guid id)
        {
            foreach (var code in _Codes)
            {
                var codeInWhatever = code.FindCodeInSubtree(id);
                if (codeInWhatever != null)
                {
                    return codeInWhatever;
                }
            }
            return null;
        }

        /// <summary>
        /// Stops as soon as any subtree reports false and returns false; returns true when every
        /// code was visited, including when there are no codes.
        /// </summary>
        public virtual bool WithAllCodesDoWhile(Func<CodeModel, bool> action)
        {
            foreach (var code in _Codes)
            {
                if (!code.WithAllCodesDoWhile(action))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A null id gets a new Guid, so codes created without an id never collide with existing
        /// ones.
        /// </summary>
        internal CodeModel AddCode(Guid? id, string name, bool isCodable, int color)
        {
            var code = new CodeModel(id ?? Guid.NewGuid(), name, null, isCodable, color);
            AddCode(code);
            return code;
        }

        /// <summary>
        /// Recursive: for [A, B] it finds or creates A under this node, then finds or creates B
        /// under A, and returns B. An empty list returns this node unchanged.
        /// </summary>
        protected CodebookHierarchieEntity ConsolidateChildHierarchieCodeModels(
            IReadOnlyCollection<Entity> orderedParentEntities,
            Func<Entity, string> descriptionGetter, Func<Entity, int> colorGetter)
        {
            if (!orderedParentEntities.Any())
            {
                return this;
            }

            var firstParent = orderedParentEntities.First();
            var remainingEntities = orderedParentEntities.Skip(1).ToArray();
            return ConsolidateChildCodeModel(firstParent, descriptionGetter, colorGetter, out _).ConsolidateChildHierarchieCodeModels(
                remainingEntities, descriptionGetter, colorGetter);
        }

        /// <summary>
        /// wasAlreadyThere is true only when a direct child with the entity's Id existed; otherwise
        /// a new child is created and added.
        /// </summary>
        internal CodeModel ConsolidateChildCodeModel(Entity entity, Func<Entity, string> descriptionGetter, Func<Entity, int> colorGetter, out bool wasAlreadyThere)
        {
            var child = FindDirectChildCode(entity);
            wasAlreadyThere = child != null;
            if (!wasAlreadyThere)
            {
                child = CreateChildCodeModel(entity, descriptionGetter, colorGetter);
            }
            return child;
        }

        /// <summary>
        /// Returns null and adds nothing for a null entity or for an entity that is neither Folder
        /// nor Tag. The getters are still called before the type check for any non-null entity.
        /// </summary>
        protected CodeModel CreateChildCodeModel(Entity entity, Func<Entity, string> descriptionGetter, Func<Entity, int> colorGetter)
        {
            CodeModel code = null;
            if (entity == null)
            {
                return null;
            }
            var description = descriptionGetter(entity);
            var color = colorGetter(entity);
            switch (entity)
            {
                case Folder folder: code = new CodeModel(folder, description, color); break;
                case Tag tag: code = new CodeModel(tag, description, color); break;
            }
            if (code == null)
            {
                return null;
            }
            AddCode(code);
            return code;
        }
    }
}

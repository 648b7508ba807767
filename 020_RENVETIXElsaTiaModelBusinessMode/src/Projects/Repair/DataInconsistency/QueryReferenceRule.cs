/*
 * Repair rule for smart tags. Every entity Id that the tag's unresolved query term reports through
 * Examine against the repository is registered as a missing atomic-term entity, with FixReferences
 * as its fix. The fix acts only when the object is a smart Tag and the replacement is a Project:
 * it swaps the project inside the tag's term and stores the term back in packed form.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
    class QueryReferenceRule : RepairDataInconsistencyRule
    {
        public override void Examine(RepairDataContext context)
        {
            foreach (Tag tag in context.GetItems<Tag>())
            {
                if(tag.IsSmart)
                {
                    QueryTermBase term = tag.PackedTerm.GetUnresolvedTerm();
                    var resultList = new List<Guid>();
                    // Examine fills resultList, and each Id in it is passed to
                    // RegisterMissingObject with this tag.
                    term.Examine(resultList, context.Session.CurrentLibrary.Repository);
                    foreach(var entityRef in resultList)
                    {
                        context.MissingAtomicTermEntities.RegisterMissingObject(entityRef, tag, FixReferences);
                    }
                    
                }
            }
        }

        void FixReferences(Core.ProjectLibraryObject obj, Entity entity, RepairDataContext context)
        {
            Tag tag = obj as Tag;
            Project project = entity as Project;
            if(tag == null || project == null)
            {
                // Any other replacement type leaves the tag unchanged.
                return;
            }
            if (tag.IsSmart)
            {
                Term<Quotation> term = tag.GetTerm() as Term<Quotation>;
                term.ReplaceProject(project);
                tag.PackedTerm.SetTerm<Quotation>(term);
            }
        }
    }
}

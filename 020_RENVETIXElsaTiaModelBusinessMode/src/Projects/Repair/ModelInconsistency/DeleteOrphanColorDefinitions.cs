/*
 * Re-points color definitions on reachable relation types and tags when the referenced definition
 * belongs to no project. The replacement is the project's color definition with the same name, or
 * null when the project has no such name, which clears the reference.
 */
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    class DeleteOrphanColorDefinitions : RepairModelInconsistencyRule
    {
        public override void Repair(RepairModelContext context)
        {
            Project project = context.Session.Project;

            
            foreach (RelationType relationType in context.GetAllReachableItems<RelationType>())
            {
                if (relationType.ColorDefinition != null && relationType.ColorDefinition.Project == null)
                {
                    ColorDefinition cd = GetColor(relationType.ColorDefinition.Name, context);
                    relationType.ColorDefinition = cd;
                }
            }

            foreach (Tag tag in context.GetAllReachableItems<Tag>())
            {
                if (tag.ColorDefinition != null && tag.ColorDefinition.Project == null)
                {
                    ColorDefinition cd = GetColor(tag.ColorDefinition.Name, context);
                    tag.ColorDefinition = cd;
                }
            }

        }

        private ColorDefinition GetColor(string name, RepairModelContext context)
        {
            // FirstOrDefault matches names by exact string equality. When several definitions
            // share a name, the first in the project's collection order wins.
            return context.Session.Project.ColorDefinitions.FirstOrDefault(cd => cd.Name==name );
        }

    }
}

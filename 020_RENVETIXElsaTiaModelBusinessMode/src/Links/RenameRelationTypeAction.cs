using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links
{
    /// <summary>
    /// Renames a relation type; like <see cref="RelationTypeNamingRule"/>, a name is unique within the
    /// relation category.
    /// </summary>
    public class RenameRelationTypeAction : RenameEntityAction<RelationType>
    {
        public RenameRelationTypeAction(ProjectSession projectSession, RelationType relationType, string name)
            : base(projectSession, relationType)
        {
            Name = name;
        }

        /// <summary>
        /// The relation type being renamed is left out, so keeping its own name is no clash.
        /// </summary>
        protected override EntityNamingRule CreateNamingRule()
        {
            return new UniqueNamingRule(() => CurrentProject.RelationTypes.Where(relationType => relationType.Category == Entity.Category && !ReferenceEquals(relationType, Entity)));
        }
    }
}

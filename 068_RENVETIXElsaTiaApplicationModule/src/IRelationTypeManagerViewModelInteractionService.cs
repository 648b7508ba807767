/*
 * Adds a prompt for relation type names, governed by a naming rule.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Links;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers;

public interface IRelationTypeManagerViewModelInteractionService : IManagerViewModelInteractionService
{
    RelationTypeDefinition AskForRelationTypeNames(RelationTypeNamingRule namingRule);
}

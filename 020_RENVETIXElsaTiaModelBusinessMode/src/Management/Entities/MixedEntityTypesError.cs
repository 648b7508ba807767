/*
 * Validation error for a set of entities that mixes entity types; its default text is a fixed
 * English message marked NlsNeutral.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;

public class MixedEntityTypesError : ValidationError
{
   public MixedEntityTypesError()
   {
   }

   public override UiString DefaultErrorText => "All entities must have the same entity type.".NlsNeutral().UiString();
}

/*
 * Defines a validation warning whose default text, taken from the localized UI string table, says
 * every source is already linked to the target.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links;

public class AllEntitiesAlreadyLinkedWarning : ValidationWarning
{
   public override UiString DefaultErrorText
   {
      get => UiStrings.AllEntitiesAlreadyLinkedWarning__All_sources_are_already_linked_to_the_target〳Period〵.UiString();
   }

   public AllEntitiesAlreadyLinkedWarning()
   {
   }
}

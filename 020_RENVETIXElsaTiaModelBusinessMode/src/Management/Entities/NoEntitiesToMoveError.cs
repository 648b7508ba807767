/*
 * Validation error for a move action given no entities; its default text is a fixed English
 * message.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;

public class NoEntitiesToMoveError : ValidationError
{
   public NoEntitiesToMoveError()
   {
   }

   public override UiString DefaultErrorText => "No entities specified to move.".NlsNeutral().UiString();
}

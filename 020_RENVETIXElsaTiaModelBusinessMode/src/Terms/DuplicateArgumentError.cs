/*
 * Validation error added when no items remain after the parent's DistinctArguments filtering
 * during an append.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public class DuplicateArgumentError : ValidationError
    {
        public override UiString DefaultErrorText => UiStrings.DuplicateArgumentError__Duplicate_Arguments_Error.UiString();
    }
}

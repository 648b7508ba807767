/*
 * Parameterless validation error whose default text is one fixed localized UiStrings resource,
 * picked by key and wrapped as a UiString.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public class CannotMergeCategoriesError : ValidationError
    {
        public override RENVETIX.ElsaTia.Common.UiString DefaultErrorText
        {
            get { return UiStrings.CannotMergeCategoriesError__Cannot_merge_categories〳Period〵.UiString(); }
        }
    }
}

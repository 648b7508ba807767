/*
 * Validation error carrying only a localized message that the relation lacks the same category; it
 * takes no arguments and holds no data.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links {
    public class RelationTypeNotOfSameCategoryError : ValidationError {
        public override UiString DefaultErrorText {
            get {
                return UiStrings.RelationTypeNotOfSameCategoryError__The_relation_does_not_have_the_same_category_as.UiString();
            }
        }
    }
}

/*
 * Validation error stating the most items a link action may take at once.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links {
    public class TooManySourceItemsValidationError : ValidationError {
        public TooManySourceItemsValidationError(LinkAction linkAction) {
            Contract.RequiresNotNull(linkAction, "linkAction");

            // The limit is read from ItemsCountThreshold once, at construction, so later threshold
            // changes never alter this text.
            DefaultErrorText = string.Format(UiStrings.TooManySourceItemsValidationError__Cannot_link_more_than_〳0〵_items_at_once〳Period〵,
                linkAction.ItemsCountThreshold).UiString();
        }

        public override UiString DefaultErrorText {
            get; 
        }
    }
}

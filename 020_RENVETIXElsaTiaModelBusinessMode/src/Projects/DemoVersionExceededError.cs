/*
 * Validation error whose message is the text supplied by the caller.
 */
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    public class DemoVersionExceededError : ValidationError
    {
        private readonly string ErrorTerm;

        public DemoVersionExceededError(string error)
        {
            // The text is kept as given and turned into a UiString only when DefaultErrorText is
            // read.
            ErrorTerm = error;
        }

        public override UiString DefaultErrorText => ErrorTerm.UiString();
    }
}

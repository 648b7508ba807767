using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    /// <summary>
    /// The base for validation outcomes. Each subtype supplies its default message, and ToString
    /// shows the concrete type name followed by that message.
    /// </summary>
    public abstract class ValidationResult
    {
        public abstract UiString DefaultErrorText { get; }

        public override string ToString()
        {
            return "{0}: {1}".NlsNeutral().FormatWith(GetType(), DefaultErrorText);
        }
    }
}

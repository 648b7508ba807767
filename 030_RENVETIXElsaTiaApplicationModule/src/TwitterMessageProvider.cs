using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
    /// <summary>
    /// This type provides a simplified facade to use <see cref="RENVETIX.ATLASti.UI.IUiService"/> 
    /// and <see cref="RENVETIX.ATLASti.UI.IMessageService"/> instead of several classes.
    /// </summary>
    public class TwitterMessageProvider
    {
        /// <summary>
        /// The service must be set before any message method is called.
        /// </summary>
        public IUiService UiService { private get; set; }

        /// <summary>
        /// The result reports the user's response to the message.
        /// </summary>
        public MessageResult Warn(UiString text, UiString caption)
        {
            return UiService.Warn(text, caption);
        }

        public MessageResult Info(UiString text, UiString caption)
        {
            return UiService.Inform(text, caption);
        }

        public MessageResult Ask(UiString text, UiString caption)
        {
            return UiService.Ask(text, caption);
        }
    }
}

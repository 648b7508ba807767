namespace RENVETIX.ElsaTia.BusinessFramework.Text.SocialNetworkComments
{
    /// <summary>
    /// Specifies supported social networks in HTML comments.
    /// </summary>
    public enum SocialNetwork
    {
        /// <summary>
        /// Specifies no or an unsupported social network.
        /// </summary>
        Unsupported,

        /// <summary>
        /// Specifies the social media platform X/Twitter.
        /// </summary>
        Twitter,

        /// <summary>
        /// Specifies the social media platform Facebook.
        /// </summary>
        Facebook,

        /// <summary>
        /// Specifies the social media platform Instagram.
        /// </summary>
        Instagram,

        /// <summary>
        /// Specifies the social media platform YouTube.
        /// </summary>
        YouTube,

        /// <summary>
        /// Specifies the social media platform TikTok.
        /// </summary>
        TikTok,

        /// <summary>
        /// Specifies the social media platform Discord.
        /// </summary>
        Discord,

        /// <summary>
        /// Specifies the social media platform Twitch.
        /// </summary>
        Twitch,

        /// <summary>
        /// Specifies the social media platform VK.
        /// </summary>
        VK,

        /// <summary>
        /// Specifies the messenger WhatsApp.
        /// </summary>
        Whatsapp,

        /// <summary>
        /// Specifies the platform Microsoft Teams.
        /// </summary>
        MicrosoftTeams,

        /// <summary>
        /// Specifies comments from a PDF generator.
        /// </summary>
        PdfGenerator,

        /// <summary>
        /// Specifies a known export whose social network is not named.
        /// </summary>
        Unknown,
    }
}

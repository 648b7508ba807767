using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia
{
    /// <summary>
    /// Preferences of the multimedia documents: how far the player skips back or forward.
    /// </summary>
    public class ApplicationPreferences : UI.Preferences.ApplicationPreferences
    {
        /// <summary>
        /// Seconds skipped when no skip distance is stored.
        /// </summary>
        public const int DefaultSkipDistance = 5;

        /// <summary>
        /// Seconds skipped with Shift when no long skip distance is stored.
        /// </summary>
        public const int DefaultLongSkipDistance = 30;

        public ApplicationUiSession Session { get; }

        public ApplicationPreferences(ApplicationUiSession session, IUiService uiService)
            : base(uiService)
        {
            Session = session;
        }

        /// <summary>
        /// Gets or sets the skip distance in seconds of the application.
        /// </summary>
        public int SkipDistance
        {
            get => GetSkipDistance(Session);
            set
            {
                Session?.SetSetting(PlayerBusinessLogic.SkipDistanceSetting, value);
                OnPropertyChanged(nameof(SkipDistance));
            }
        }

        /// <summary>
        /// Gets or sets the long skip distance in seconds of the application.
        /// </summary>
        public int LongSkipDistance
        {
            get => GetLongSkipDistance(Session);
            set
            {
                Session?.SetSetting(PlayerBusinessLogic.LongSkipDistanceSetting, value);
                OnPropertyChanged(nameof(LongSkipDistance));
            }
        }

        /// <summary>
        /// The stored skip distance in seconds, or <see cref="DefaultSkipDistance"/>.
        /// </summary>
        public static int GetSkipDistance(ApplicationSession session)
        {
            return GetDistance(session, PlayerBusinessLogic.SkipDistanceSetting, DefaultSkipDistance);
        }

        /// <summary>
        /// The stored long skip distance in seconds, or <see cref="DefaultLongSkipDistance"/>.
        /// </summary>
        public static int GetLongSkipDistance(ApplicationSession session)
        {
            return GetDistance(session, PlayerBusinessLogic.LongSkipDistanceSetting, DefaultLongSkipDistance);
        }

        private static int GetDistance(ApplicationSession session, Model.Settings.ApplicationSetting<int> setting, int defaultValue)
        {
            if (session == null || !session.HasSetting(setting))
                return defaultValue;
            return session.GetSetting(setting);
        }
    }
}

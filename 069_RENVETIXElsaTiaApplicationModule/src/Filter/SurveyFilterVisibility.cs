/*
 * Tracks whether the survey filter panel is shown, starting hidden. Toggle flips the state and
 * returns the new one, while Show and Hide return true only when they actually changed it, so
 * callers can skip redundant work. CanToggle permits toggling only while a document is loaded.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    /// <summary>
    /// The shown/hidden state of the survey filter.
    /// </summary>
    internal sealed class SurveyFilterVisibility
    {
        public static bool CanToggle(bool isDocumentLoaded)
        {
            return isDocumentLoaded;
        }

        public bool IsVisible { get; private set; }

        // returns the new state
        public bool Toggle()
        {
            IsVisible = !IsVisible;
            return IsVisible;
        }

        public bool Show()
        {
            if (IsVisible)
                return false;

            IsVisible = true;
            return true;
        }

        public bool Hide()
        {
            if (!IsVisible)
                return false;

            IsVisible = false;
            return true;
        }
    }
}

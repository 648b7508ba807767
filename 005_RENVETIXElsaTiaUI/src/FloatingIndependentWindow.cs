/*
 * A ribbon window that restores its last position when it is initialized and saves it when it
 * begins closing. Both steps run only when the concrete window implements
 * IRemembersLastWindowPosition and returns a non-null Setting. Position values travel as a
 * SimpleValueDictionary stored through Session, which only the session constructor assigns. On
 * restore, the window is moved back inside the virtual screen when its saved bounds extend past
 * the right or bottom edge.
 */
using System;
using Fluent;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
    /// <summary>
    /// Floating independent window that remembers it's last position, but independent of what you currently do with the main window.
    /// </summary>
    /// <remarks>
    /// Allows to be located on the second display and to support windows tiling and transparency.
    /// </remarks>
    public class FloatingIndependentWindow : RibbonWindow
    {
        protected ProjectUiSession Session;

        public FloatingIndependentWindow()
        {
            Closing += ControlClosing;
            Initialized += ControlInitialized;
        }

        public FloatingIndependentWindow(ProjectUiSession session)
            : this()
        {
            Session = session;
        }

        private void ControlInitialized(object sender, EventArgs e)
        {
            RestoreWindowPosition();
        }

        private void ControlClosing(object sender, CancelEventArgs e)
        {
            // Both handlers are detached before saving. A later Closing event on the same
            // instance, for example after another handler cancelled this one, does not save again.
            Closing -= ControlClosing;
            Initialized -= ControlInitialized;

            SaveWindowPosition();
        }

        protected void SaveWindowPosition()
        {
            IRemembersLastWindowPosition target = this as IRemembersLastWindowPosition;
            if (target == null)
            {
                return;
            }
            ProjectSetting<SimpleValueDictionary> setting = target.Setting;
            if (setting == null)
            {
                return;
            }

            // Besides the position, the entry marks the window as floating, in region column 0,
            // row 0.
            FloatingPosition position = FloatingPosition.FromWindow(this);

            SimpleValueDictionary dictionary = position.SavePosition();
            dictionary.SetBoolean("IsFloating".NlsNeutral(), true);
            dictionary.SetInt32("Region.Column".NlsNeutral(), 0);
            dictionary.SetInt32("Region.Row".NlsNeutral(), 0);

            Session.SetSetting(setting, dictionary);
        }

        protected void RestoreWindowPosition()
        {
            IRemembersLastWindowPosition target = this as IRemembersLastWindowPosition;
            if (target == null)
            {
                return;
            }
            ProjectSetting<SimpleValueDictionary> setting = target.Setting;

            if (setting == null)
            {
                return;
            }

            if (!Session.HasSetting(setting))
            {
                return;
            }

            SimpleValueDictionary dictionary = Session.GetSetting(setting);

            double virtualScreenWidth = SystemParameters.VirtualScreenWidth;
            double virtualScreenHeight = SystemParameters.VirtualScreenHeight;
            double maximizedPrimaryScreenHeightAbzuglinke = SystemParameters.MaximizedPrimaryScreenHeight;
            Rect workArea = SystemParameters.WorkArea;
            // The virtual height is reduced by the gap between the maximized primary height and
            // the work area. For example, 1080 - (1050 - 1040) gives 1070.
            virtualScreenHeight -= maximizedPrimaryScreenHeightAbzuglinke - workArea.Height;

            // Manual startup placement is needed so that the Left and Top assigned below are
            // honoured.
            WindowStartupLocation = WindowStartupLocation.Manual;
            if (dictionary.ContainsInt32("Left".NlsNeutral()))
            {
                Left = dictionary.GetInt32("Left".NlsNeutral());
            }

            if (dictionary.ContainsInt32("Top".NlsNeutral()))
            {
                Top = dictionary.GetInt32("Top".NlsNeutral());
            }

            if (dictionary.ContainsInt32("Width".NlsNeutral()))
            {
                Width = dictionary.GetInt32("Width".NlsNeutral());
            }

            if (dictionary.ContainsInt32("Height".NlsNeutral()))
            {
                Height = dictionary.GetInt32("Height".NlsNeutral());
            }

            // A missing key leaves the current value; an unset Width or Height is NaN, so the
            // comparison is false and nothing moves. For example, with a screen width of 1920,
            // Left 1500 and Width 600, the sum 2100 is too large, so Left becomes 1315.
            if (Left + Width > virtualScreenWidth)
            {
                Left = virtualScreenWidth - Width - 5; 
            }

            if (Top + Height > virtualScreenHeight)
            {
                Top = virtualScreenHeight - Height - 5;
            }
        }
    }
}

/*
 * Tracks the auto-coding confirmation dialog of a project session so that repeated requests reuse
 * the open dialog. The coordinator is stored as a session custom property, and GetCoordinator
 * returns that instance or builds a new one. OpenConfirmControl creates the dialog only when none
 * is open. The dialog's Closed event clears the reference so that a later call can create a new
 * dialog.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    public class AutoCodingCoordinator
    {
        public static readonly string CoordinatorRegisterTerm = "AutoCoding".NlsNeutral();
        private ProjectUiSession Session;
        private AutoCodingConfirmControl Control;

        public static AutoCodingCoordinator GetCoordinator(ProjectUiSession session)
        {
            var crt = session.GetCustomProperty(CoordinatorRegisterTerm) as AutoCodingCoordinator;
            if (crt == null)
            {
                crt = new AutoCodingCoordinator(session);
            }

            return crt;
        }

        public AutoCodingCoordinator(ProjectUiSession session)
        {
            Session = session;
            // Registering here is what lets GetCoordinator find this instance on later calls for
            // the same session.
            Session.SetCustomProperty(CoordinatorRegisterTerm, this);
            Session.Closed += SessionClosed;
        }

        private void SessionClosed(object sender, System.EventArgs e)
        {
            Session.Closed -= SessionClosed;
        }

        public void OpenConfirmControl(AutoCodingHelper codingHelper, string codeName, IUiService service)
        {
            // A new dialog is built only when the helper finds a document with matches; if it
            // finds none, nothing opens.
            if (Control == null)
            {
                AutoCodingDocument autoCodingDocument = codingHelper.FindDocumentWithMatches(service);
                if (autoCodingDocument != null)
                {
                    Control = new AutoCodingConfirmControl(codingHelper, service, codeName, Session);
                    Control.Closed += ControlClosed;
                    Control.Icon = ImageLoader.Load("/Images/Small/Codes/AutoCodingdialog/autocoding.png".NlsNeutral());
                    Control.Show();
                }
            }
            else
            {
                // Re-shows the dialog that is already open instead of creating a second one.
                Control.Show();
            }
        }

        public void ShowControl()
        {
            if (Control != null)
            {
                Control.Show();
            }
        }

        /// <summary>
        /// True from the dialog's creation until its Closed event fires.
        /// </summary>
        public bool AutoCodingConfirmInProcess => Control != null;

        private void ControlClosed(object sender, System.EventArgs e)
        {
            if (Control != null)
            {
                Control.Closed -= ControlClosed;
                // Clearing the field lets the next OpenConfirmControl call build a new dialog.
                Control = null;
            }
        }
    }
}

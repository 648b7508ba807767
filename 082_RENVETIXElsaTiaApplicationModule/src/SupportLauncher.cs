/*
 * Opens the support web page in the default browser through shell execution. If that fails, it
 * shows a message box with the address so the user can open it by hand, owned by the given window
 * when one is passed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public static class SupportLauncher
    {
        private const string SupportUrl = "https://helpdesk.example/support"; 

        public static void OpenSupportPage(Window owner = null)
        {
            try
            {
                // UseShellExecute lets the shell hand the address to the registered browser;
                // without it the address would be treated as an executable path.
                Process.Start(new ProcessStartInfo
                {
                    FileName = SupportUrl,
                    UseShellExecute = true          // open in default browser
                });
            }
            catch (Win32Exception)
            {
                // A Win32Exception typically means no program is registered to open the address.
                // Every other exception gets the same message.
                ShowNoBrowserMessage(owner);
            }
            catch (Exception)
            {
                ShowNoBrowserMessage(owner);
            }
        }

        /// <summary>
        /// Shows a simple message box with instructions.
        /// </summary>
        private static void ShowNoBrowserMessage(Window owner)
        {
            string message = "The support page could not be opened in the default browser.\n" +
                $" Please open the following address manually:\n\n{SupportUrl}";
            // Without an owner the box is not attached to any window; otherwise it is shown
            // modally over the owner.
            if (owner == null)
            {
                MessageBox.Show(message, "Support", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            MessageBox.Show(
                owner,
                message,
                "Support",
                MessageBoxButton.OK,
                MessageBoxImage.Information);
        }
    }
}

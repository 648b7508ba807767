/*
 * Builds an authentication record for the current Windows account from its name, minus any domain
 * prefix, and its security identifier.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.BaseAuthentication
{
    public class Plugin : Model.Core.BusinessPluginBase
    {
        private static Model.Data.UserAuthentication GetWinAuthentication()
        {
            System.Security.Principal.WindowsIdentity currWindowsIdentity = System.Security.Principal.WindowsIdentity.GetCurrent();
            if (currWindowsIdentity == null)
                return null;
            int backslashIndex = currWindowsIdentity.Name.IndexOf('\\');
            return new Model.Data.UserAuthentication(currWindowsIdentity.Name.Substring(backslashIndex + 1), currWindowsIdentity.User.Value, Model.AuthenticationProvider.Windows);
        }
    }
}

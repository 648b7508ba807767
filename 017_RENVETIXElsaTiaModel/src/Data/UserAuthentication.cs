/*
 * Persists the link between an application user, identified by UserUuid, and an identity from an
 * external authentication provider; Entity Framework builds instances through the private
 * parameterless constructor. For Windows logins ExternalAuthenticationId holds a SID string, which
 * Account turns back into an account name, and the static helpers read the SID of the current
 * Windows identity. The constructor without a Guid leaves UserUuid at its default value.
 */
using System;
using System.Security.Principal;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Data
{
    public class UserAuthentication
    {
        private UserAuthentication()
        {
            // for EF
        }

        public UserAuthentication(Guid userUuid, string externalName, string authenticationId, AuthenticationProvider provider)
        {
            ExternalAuthenticationId = authenticationId;
            ExternalAuthenticationProvider = provider;
            UserUuid = userUuid;
            ExternalUsername = externalName;
        }

        public UserAuthentication(string externalName, string authenticationId, AuthenticationProvider provider)
        {
            ExternalUsername = externalName;
            ExternalAuthenticationId = authenticationId;
            ExternalAuthenticationProvider = provider;
        }

        public long Id { get; set; }
        public string ExternalUsername { get; set; }
        public Guid UserUuid { get; set; } //User ID
        public string ExternalAuthenticationId { get; set; } // Stores Windows user SID

        public AuthenticationProvider ExternalAuthenticationProvider { get; set; }

        public ProjectInfo ProjectInfo { get; set; }

        public static WindowsIdentity GetCurrentWindowsIdentity()
        {
            return WindowsIdentity.GetCurrent();
        }

        /// <summary>
        /// Parsing throws for a malformed SID string, and Translate throws
        /// IdentityNotMappedException when Windows cannot resolve the SID to an account.
        /// </summary>
        public NTAccount Account()
        {
            var account = new SecurityIdentifier(ExternalAuthenticationId).Translate(typeof(NTAccount));
            return (NTAccount)account;
        }

        /// <summary>
        /// Returns the current Windows user's SID in its string form, the same format Account
        /// parses from ExternalAuthenticationId.
        /// </summary>
        public static string GetCurrentWindowsSecurityIdentifier()
        {
            return GetCurrentWindowsIdentity().User.ToString();
        }

        private SecurityIdentifier GetWindowsSID()
        {
            return new SecurityIdentifier(ExternalAuthenticationId);
        }
    }
}

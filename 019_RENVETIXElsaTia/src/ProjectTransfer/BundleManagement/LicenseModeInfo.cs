/*
 * Works out which license mode a bundle's hash matches by testing it against the project id under
 * each mode name in turn, then exposes the result as three flags. A hash that matches no mode,
 * including an empty one, counts as restricted.
 */
using System;

using RENVETIX.ElsaTia.Security;

namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

public class LicenseModeInfo
{
    public bool IsRestricted { get; }
    public bool IsTrial { get; }
    public bool IsNormal { get; }

    private byte[] LicenseModeHash;

    public LicenseModeInfo (string licenseModeHashString, Guid projectId)
    {
        LicenseModeHash = string.IsNullOrEmpty (licenseModeHashString)
            ? Array.Empty<byte>()
            : PasswordHelper.HexToBytes (licenseModeHashString);

        var licenseMode = DetectLicenseMode (projectId);
        IsRestricted = licenseMode <= 0 || licenseMode == 3;
        IsTrial = licenseMode == 2;
        IsNormal = licenseMode == 1;
    }

    /// <summary>
    /// Returns 1, 2 or 3 for the first of normal, trial and restricted that validates, or -1 if
    /// none does; a check that throws is treated as a non-match.
    /// </summary>
    private int DetectLicenseMode (Guid projectId)
    {
        var numTypes = 1;
        var modes = new string[]
        {
            "normal",
            "trial",
            "restricted",
        };

        foreach (var mode in modes)
        {
            try
            {
                if (PasswordHelper.IsValidProjectPassword (projectId, mode, LicenseModeHash))
                {
                    return numTypes;
                }
            }
            catch (Exception)
            {
            }

            ++numTypes;
        }
        return -1;
    }
}

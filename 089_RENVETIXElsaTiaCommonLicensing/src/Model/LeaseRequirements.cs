using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Licensing.Model;




/// <summary>
/// What the licence server asks of the user when it grants no lease or cannot take one back: its
/// message, the message to show, and the licence pools to choose from when several are available
/// (read from the server's error and multiple-choice replies).
/// </summary>
[Serializable]
public sealed class LeaseRequirements
{
    public string? Message { get; set; }
    public string? DisplayMessage { get; set; }
    public IList<LicensePool>? LicensePools { get; set; }
    public bool MultipleLicensePoolsAvailable { get; set; }
}

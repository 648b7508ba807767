using System;

namespace RENVETIX.ElsaTia.Common.Licensing.Model;




/// <summary>
/// Raised by the licence manager whenever its lease is replaced (also by null, when the lease
/// is dropped).
/// </summary>
public sealed class LeaseUpdatedNotification : EventArgs
{
    public LeaseUpdatedNotification(Lease? oldLease, Lease? newLease, bool updatedFromTimer)
    {
        OldLease = oldLease;
        NewLease = newLease;
        UpdatedFromTimer = updatedFromTimer;
    }

    public Lease? OldLease { get; }
    public Lease? NewLease { get; }
    /// <summary>
    /// True when the licence timer caused the update.
    /// </summary>
    public bool UpdatedFromTimer { get; }
}

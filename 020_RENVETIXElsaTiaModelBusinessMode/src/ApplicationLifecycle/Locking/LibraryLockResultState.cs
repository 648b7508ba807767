namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking
{
    [ValueObject]
    public enum LibraryLockResultState
    {
        /// <summary>
        /// Unknown is zero, so an unset result reads as Unknown.
        /// </summary>
        Unknown,
        Succeeded,
        LockedByDifferentUser,
        AccessDenied,
    }
}

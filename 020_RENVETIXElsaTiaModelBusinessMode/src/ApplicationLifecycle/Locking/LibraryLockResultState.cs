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

        /// <summary>
        /// Name the save helper uses: the library is already locked, by another user.
        /// </summary>
        AlreadyLocked = LockedByDifferentUser,
    }
}

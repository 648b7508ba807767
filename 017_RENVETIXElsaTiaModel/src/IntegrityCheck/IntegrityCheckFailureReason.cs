/*
 * Failure reasons that pack a group into the high byte (DATA 0x100, MODEL 0x200, MISC 0x300) and a
 * number within that group into the low byte.
 */
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.IntegrityCheck
{
    public enum IntegrityCheckFailureReason
    {
        DATA = 0x100,
        EmptyId = DATA | 1,
        DuplicateId = DATA | 2,
        LibraryMismatch = DATA | 3,
        ObjectMissing = DATA | 4,

        MODEL = 0x200,
        StringNullOrEmpty = MODEL | 1,
        ObjectNull = MODEL | 2,
        StringNotNullOrEmpty = MODEL | 3,
        ObjectNotNull = MODEL | 4,
        ReferenceToDeletedObject = MODEL | 5,
        DuplicateEmptyName = MODEL | 6,
        UnmanagedLink = MODEL | 7,

        MISC = 0x300,
        Exception = MISC | 1,

        /// <summary>
        /// For example, DuplicateId is 0x102. Masking it with MASK leaves 2, and masking with the
        /// complement of MASK leaves 0x100, the DATA group.
        /// </summary>
        MASK = 0xFF,
    }
}

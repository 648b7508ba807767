// Stand-in for the Foxit PDF SDK's library entry (foxit.common.Library.Initialize), the SDK's
// licence unlock. No licensed engine is here and no key is made, so it always refuses.
namespace foxit.common
{
    /// <summary>
    /// Library-wide set-up.
    /// </summary>
    public static class Library
    {
        /// <summary>
        /// Unlocks the library with a serial number and a key. The stand-in holds no licensed
        /// engine and always answers <see cref="ErrorCode.e_ErrInvalidLicense"/>.
        /// </summary>
        public static ErrorCode Initialize(string serialNumber, string key)
        {
            return ErrorCode.e_ErrInvalidLicense;
        }
    }
}

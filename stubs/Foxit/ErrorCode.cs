// Stand-in for the Foxit PDF SDK's result codes (foxit.common.ErrorCode), returned by the licence
// call and by loading a document. Written from part 108's callers, which compare with success only;
// the failure values are the ones this stand-in returns.
namespace foxit.common
{
    /// <summary>
    /// Result of a library call; anything but <see cref="e_ErrSuccess"/> is a failure.
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>The call succeeded.</summary>
        e_ErrSuccess = 0,
        /// <summary>The file could not be found or opened.</summary>
        e_ErrFile = 1,
        /// <summary>The file is not a PDF or is damaged.</summary>
        e_ErrFormat = 2,
        /// <summary>The document needs a password that was not given.</summary>
        e_ErrPassword = 3,
        /// <summary>The licence was refused.</summary>
        e_ErrInvalidLicense = 7
    }
}

using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// Win32 error codes as text and as HRESULTs.
/// </summary>
public static class COM
{
    private const int FACILITY_WIN32 = 7;

    /// <summary>
    /// The system's message for the Win32 error code <paramref name="errorCode"/> (as
    /// Marshal.GetLastWin32Error returns it).
    /// </summary>
    public static string GetMessage(int errorCode) => Marshal.GetPInvokeErrorMessage(errorCode);

    /// <summary>
    /// The HRESULT of the Win32 error code <paramref name="errorCode"/> (HRESULT_FROM_WIN32): 0 and
    /// values that are already HRESULTs (zero or negative) come back unchanged, any other code
    /// becomes 0x8007xxxx with the code in the low word.
    /// </summary>
    public static int MakeHRFromErrorCode(int errorCode)
    {
        if (errorCode <= 0) return errorCode;
        return unchecked((int)0x80000000) | (FACILITY_WIN32 << 16) | (errorCode & 0xFFFF);
    }
}

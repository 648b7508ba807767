// Stand-in for the user32/shell32 functions that the Microsoft.Windows.CsWin32 source generator makes for the file dialogs.
using global::System;
using global::System.Runtime.InteropServices;
using Windows.Win32.UI.Shell;

namespace Windows.Win32
{
    /// <summary>
    /// The functions of user32 and shell32 that the file dialogs call.
    /// </summary>
    public static class NativeApi
    {
        /// <summary>
        /// The active window of the calling thread, or zero.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true)]
        public static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Parses a file system path into an item ID list (free it with CoTaskMemFree); returns an HRESULT.
        /// </summary>
        [DllImport("shell32.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        public static extern int SHILCreateFromPath(string pszPath, out nint ppidl, ref uint rgfInOut);

        /// <summary>
        /// Creates a shell item for an item ID list; returns an HRESULT.
        /// </summary>
        [DllImport("shell32.dll", ExactSpelling = true)]
        public static extern int SHCreateShellItem(IntPtr pidlParent, IntPtr psfParent, nint pidl, out IShellItem ppsi);
    }
}

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// Windows API functions (user32, kernel32, gdi32, shell32) and the small helpers built on them.
/// The functions are declared with the argument types that the callers pass; those of a Windows
/// library fail with a DllNotFoundException when called on another system, while the helpers
/// noted so also work there.
/// </summary>
public static class NativeApi
{
    private const string User32 = "user32.dll";
    private const string Kernel32 = "kernel32.dll";
    private const string Gdi32 = "gdi32.dll";
    private const string Shell32 = "shell32.dll";

    /// <summary>
    /// KNOWNFOLDERID of the user's Downloads folder, FOLDERID_Downloads.
    /// </summary>
    private static readonly Guid FOLDERID_Downloads = new Guid("374DE290-123F-4565-9164-39C4925E467B");

    /// <summary>
    /// The invalid handle value (-1) that CreateFile returns on failure; as the file handle of
    /// CreateFileMapping it asks for a section backed by the paging file.
    /// </summary>
    public static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

    #region Files and memory (kernel32)

    /// <summary>
    /// Creates or opens a file (CreateFileW). The share mode and the creation disposition take
    /// the values of <see cref="FileShare"/> and <see cref="FileMode"/>, which are those of the
    /// Win32 API. Returns the handle, or <see cref="INVALID_HANDLE_VALUE"/> with the last Win32
    /// error set.
    /// </summary>
    [DllImport(Kernel32, EntryPoint = "CreateFileW", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern IntPtr CreateFile(string lpFileName, int dwDesiredAccess, FileShare dwShareMode, IntPtr lpSecurityAttributes, FileMode dwCreationDisposition, int dwFlagsAndAttributes, IntPtr hTemplateFile);

    /// <summary>
    /// Closes a kernel object handle (file, file mapping...).
    /// </summary>
    [DllImport(Kernel32, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool CloseHandle(IntPtr hObject);

    [DllImport(Kernel32, EntryPoint = "CreateHardLinkW", CharSet = CharSet.Unicode, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool CreateHardLinkW(string lpFileName, string lpExistingFileName, IntPtr lpSecurityAttributes);

    /// <summary>
    /// Creates <paramref name="linkFilePath"/> as a hard link to the existing file
    /// <paramref name="existingFilePath"/> (both on the same NTFS volume). Returns false when no
    /// link was made, also on a system other than Windows, so that the caller copies instead.
    /// </summary>
    public static bool CreateHardLink(string linkFilePath, string existingFilePath)
    {
        if (!OperatingSystem.IsWindows()) return false;
        return CreateHardLinkW(linkFilePath, existingFilePath, IntPtr.Zero);
    }

    [DllImport(Kernel32, EntryPoint = "GetDiskFreeSpaceExW", CharSet = CharSet.Unicode, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool GetDiskFreeSpaceEx(string lpDirectoryName, out ulong lpFreeBytesAvailableToCaller, out ulong lpTotalNumberOfBytes, out ulong lpTotalNumberOfFreeBytes);

    /// <summary>
    /// The free bytes that the current user may use on the volume that holds the directory
    /// <paramref name="path"/>. On Windows any directory of the volume does (a share's UNC path
    /// too); elsewhere the volume is read through <see cref="DriveInfo"/>. Throws when the path
    /// cannot be read.
    /// </summary>
    public static long GetFreeSpace(string path)
    {
        if (OperatingSystem.IsWindows())
        {
            if (!GetDiskFreeSpaceEx(path, out var freeBytesAvailable, out _, out _)) throw new Win32Exception();
            return (long)freeBytesAvailable;
        }
        return new DriveInfo(Path.GetFullPath(path)).AvailableFreeSpace;
    }

    [DllImport(Kernel32, EntryPoint = "GetModuleFileNameW", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern int GetModuleFileName(IntPtr hModule, [Out] char[] lpFilename, int nSize);

    /// <summary>
    /// The full path of the module <paramref name="module"/>; IntPtr.Zero gives the executable of
    /// the current process.
    /// </summary>
    public static string GetModuleFileName(IntPtr module)
    {
        var buffer = new char[260];
        while (true)
        {
            int length = GetModuleFileName(module, buffer, buffer.Length);
            if (length == 0) throw new Win32Exception();
            // A path that fills the buffer may have been cut: it is read again into a larger one.
            if (length < buffer.Length) return new string(buffer, 0, length);
            buffer = new char[buffer.Length * 2];
        }
    }

    /// <summary>
    /// Creates a file mapping (CreateFileMappingW); with <see cref="INVALID_HANDLE_VALUE"/> as
    /// the file, a section of the given size backed by the paging file. Returns IntPtr.Zero on
    /// failure.
    /// </summary>
    [DllImport(Kernel32, EntryPoint = "CreateFileMappingW", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern IntPtr CreateFileMapping(IntPtr hFile, IntPtr lpFileMappingAttributes, Protect flProtect, int dwMaximumSizeHigh, int dwMaximumSizeLow, string lpName);

    /// <summary>
    /// Maps a view of a file mapping into the address space; a zero byte count maps the whole
    /// mapping and a zero base address lets the system choose. Returns IntPtr.Zero on failure.
    /// </summary>
    [DllImport(Kernel32, SetLastError = true)]
    public static extern IntPtr MapViewOfFileEx(IntPtr hFileMappingObject, FileMap dwDesiredAccess, int dwFileOffsetHigh, int dwFileOffsetLow, IntPtr dwNumberOfBytesToMap, IntPtr lpBaseAddress);

    /// <summary>
    /// Unmaps a view mapped by <see cref="MapViewOfFileEx"/>.
    /// </summary>
    [DllImport(Kernel32, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

    /// <summary>
    /// Locks a global memory object and returns a pointer to its first byte.
    /// </summary>
    [DllImport(Kernel32, SetLastError = true)]
    public static extern IntPtr GlobalLock(IntPtr hMem);

    /// <summary>
    /// Undoes one <see cref="GlobalLock"/>.
    /// </summary>
    [DllImport(Kernel32, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool GlobalUnlock(IntPtr hMem);

    /// <summary>
    /// Copies <paramref name="value"/> as UTF-16 with a terminating NUL to
    /// <paramref name="destination"/>, which must hold value.Length + 1 characters.
    /// </summary>
    public static void CopyString(IntPtr destination, string value)
    {
        Marshal.Copy(value.ToCharArray(), 0, destination, value.Length);
        Marshal.WriteInt16(destination, value.Length * sizeof(char), 0);
    }

    /// <summary>
    /// The current value of the high-resolution performance counter (QueryPerformanceCounter),
    /// read through <see cref="Stopwatch"/>, which uses that counter on Windows and the system's
    /// monotonic clock elsewhere. Always returns true.
    /// </summary>
    public static bool QueryPerformanceCounter(ref long performanceCount)
    {
        performanceCount = Stopwatch.GetTimestamp();
        return true;
    }

    /// <summary>
    /// The counts per second of <see cref="QueryPerformanceCounter"/> (QueryPerformanceFrequency).
    /// Always returns true.
    /// </summary>
    public static bool QueryPerformanceFrequency(ref long frequency)
    {
        frequency = Stopwatch.Frequency;
        return true;
    }

    #endregion

    #region Known folders (shell32)

    [DllImport(Shell32)]
    private static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, int dwFlags, IntPtr hToken, out IntPtr ppszPath);

    /// <summary>
    /// The path of the current user's Downloads folder, as the known-folder API gives it (the
    /// user may have moved the folder). Where that API is missing or fails: the folder
    /// "Downloads" in the user's profile if it exists, else the profile folder itself.
    /// </summary>
    public static string DownloadsFolderPath
    {
        get
        {
            if (OperatingSystem.IsWindows())
            {
                IntPtr pathPointer = IntPtr.Zero;
                try
                {
                    if (SHGetKnownFolderPath(FOLDERID_Downloads, 0, IntPtr.Zero, out pathPointer) == 0)
                    {
                        var path = Marshal.PtrToStringUni(pathPointer);
                        if (!string.IsNullOrEmpty(path)) return path;
                    }
                }
                finally
                {
                    // The caller frees the buffer whether the call succeeded or not.
                    Marshal.FreeCoTaskMem(pathPointer);
                }
            }
            var profile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            var downloads = Path.Combine(profile, "Downloads");
            return Directory.Exists(downloads) ? downloads : profile;
        }
    }

    #endregion

    #region Windows and input (user32)

    /// <summary>
    /// A system metric or configuration setting; 0 when the index is unknown.
    /// </summary>
    [DllImport(User32)]
    public static extern int GetSystemMetrics(SystemMetricsIndex nIndex);

    /// <summary>
    /// The double-click time, in milliseconds.
    /// </summary>
    [DllImport(User32)]
    public static extern int GetDoubleClickTime();

    /// <summary>
    /// The caret blink time (one half-period), in milliseconds; -1 (INFINITE) when the caret does
    /// not blink, 0 on failure.
    /// </summary>
    [DllImport(User32, SetLastError = true)]
    public static extern int GetCaretBlinkTime();

    /// <summary>
    /// The state of a key when the current message was posted: the high bit (0x8000) set means
    /// down, the low bit means toggled.
    /// </summary>
    [DllImport(User32)]
    public static extern short GetKeyState(VirtualKey nVirtKey);

    /// <summary>
    /// The cursor position, in screen coordinates.
    /// </summary>
    [DllImport(User32, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool GetCursorPos(out POINT lpPoint);

    /// <summary>
    /// The window that holds the mouse capture on this thread, or IntPtr.Zero.
    /// </summary>
    [DllImport(User32)]
    public static extern IntPtr GetCapture();

    /// <summary>
    /// Converts a point in the client area of <paramref name="hWnd"/> to screen coordinates.
    /// </summary>
    [DllImport(User32)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool ClientToScreen(IntPtr hWnd, ref POINT lpPoint);

    /// <summary>
    /// Converts a point in screen coordinates to the client area of <paramref name="hWnd"/>.
    /// </summary>
    [DllImport(User32)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool ScreenToClient(IntPtr hWnd, ref POINT lpPoint);

    /// <summary>
    /// The time of the last message read by GetMessage, in milliseconds since the system started.
    /// </summary>
    [DllImport(User32)]
    public static extern int GetMessageTime();

    /// <summary>
    /// The cursor position of the last message read by GetMessage, in screen coordinates, x in
    /// the low word and y in the high word (see <see cref="NativeExtensions.ToPOINT"/>).
    /// </summary>
    [DllImport(User32)]
    public static extern int GetMessagePos();

    [DllImport(User32, SetLastError = true)]
    private static extern int SendInput(int nInputs, [In] INPUT[] pInputs, int cbSize);

    /// <summary>
    /// Puts <paramref name="input"/> into the input stream. Returns 1 when it was inserted, 0
    /// when it was blocked.
    /// </summary>
    public static int SendInput(INPUT input) => SendInput(1, new[] { input }, Marshal.SizeOf<INPUT>());

    /// <summary>
    /// The window at the top of the Z order among the children of <paramref name="hWnd"/>;
    /// IntPtr.Zero as parent gives the top-level window at the top.
    /// </summary>
    [DllImport(User32, SetLastError = true)]
    public static extern IntPtr GetTopWindow(IntPtr hWnd);

    /// <summary>
    /// The window that stands in the relationship <paramref name="uCmd"/> to
    /// <paramref name="hWnd"/>, or IntPtr.Zero.
    /// </summary>
    [DllImport(User32, SetLastError = true)]
    public static extern IntPtr GetWindow(IntPtr hWnd, GetWindowCmd uCmd);

    /// <summary>
    /// Shows or hides the window; returns whether it was visible before.
    /// </summary>
    [DllImport(User32)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool ShowWindow(IntPtr hWnd, SW nCmdShow);

    /// <summary>
    /// The clipboard sequence number, which changes with every change of the clipboard.
    /// </summary>
    [DllImport(User32)]
    public static extern int GetClipboardSequenceNumber();

    /// <summary>
    /// Registers the window for WM_CLIPBOARDUPDATE messages.
    /// </summary>
    [DllImport(User32, SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool AddClipboardFormatListener(IntPtr hwnd);

    #endregion

    #region Device contexts and GDI objects (user32, gdi32)

    /// <summary>
    /// The device context of the client area of <paramref name="hWnd"/>; IntPtr.Zero gives the
    /// screen's. Released with <see cref="ReleaseDC"/>.
    /// </summary>
    [DllImport(User32)]
    public static extern IntPtr GetDC(IntPtr hWnd);

    /// <summary>
    /// Releases a device context from <see cref="GetDC"/>; returns 1 when it was released.
    /// </summary>
    [DllImport(User32)]
    public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

    /// <summary>
    /// A capability of the device.
    /// </summary>
    [DllImport(Gdi32)]
    public static extern int GetDeviceCaps(HandleRef hdc, DeviceCapsIndex nIndex);

    /// <summary>
    /// A memory device context compatible with <paramref name="hdc"/>. Deleted with
    /// <see cref="DeleteDC"/>.
    /// </summary>
    [DllImport(Gdi32, SetLastError = true)]
    public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

    /// <summary>
    /// Deletes a device context from <see cref="CreateCompatibleDC"/>.
    /// </summary>
    [DllImport(Gdi32)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool DeleteDC(IntPtr hdc);

    /// <summary>
    /// Selects a GDI object into the device context and returns the object it replaces.
    /// </summary>
    [DllImport(Gdi32)]
    public static extern IntPtr SelectObject(IntPtr hdc, IntPtr h);

    /// <summary>
    /// Deletes a GDI object (bitmap, pen, brush, font...).
    /// </summary>
    [DllImport(Gdi32)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool DeleteObject(IntPtr ho);

    /// <summary>
    /// A device-independent bitmap whose bits are returned in <paramref name="ppvBits"/>; with a
    /// file mapping as <paramref name="hSection"/> the bits live in that section from
    /// <paramref name="offset"/> on. Returns IntPtr.Zero on failure.
    /// </summary>
    [DllImport(Gdi32, SetLastError = true)]
    public static extern IntPtr CreateDIBSection(IntPtr hdc, [In] ref BITMAPINFO pbmi, DibUsage usage, out IntPtr ppvBits, IntPtr hSection, int offset);

    /// <summary>
    /// Sets the window origin of the device context and returns the previous one.
    /// </summary>
    [DllImport(Gdi32)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool SetWindowOrgEx(IntPtr hdc, int x, int y, out POINT lppt);

    #endregion
}

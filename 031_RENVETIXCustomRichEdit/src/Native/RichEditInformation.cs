namespace RENVETIX.CustomRichEdit.Native
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The window class of a native rich edit control and the library that registers it. The
    /// library is loaded once by Open, which registers the class, so that a window of that class
    /// can be created (RichEdit.CreateParams names it).
    /// </summary>
    public class RichEditInformation
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string fileName);

        /// <summary>
        /// The window class name that the library registers, such as RichEdit50W.
        /// </summary>
        public string ClassName { get; private set; }

        private RichEditInformation(string className)
        {
            ClassName = className;
        }

        /// <summary>
        /// Loads the library (a file name or a full path) and returns the class it registers.
        /// Throws when the library cannot be loaded.
        /// </summary>
        public static RichEditInformation Open(string libraryPath, string className)
        {
            var module = LoadLibrary(libraryPath);
            if (module == IntPtr.Zero)
                throw new Win32Exception(Marshal.GetLastWin32Error(), "Could not load " + libraryPath);
            return new RichEditInformation(className);
        }
    }
}

using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Legacy
{
    /// <summary>
    /// The kernel32 calls that the text converter libraries need: loading the library and handing
    /// strings and buffers over as movable global memory handles.
    /// </summary>
    internal static class NativeStuff
    {
        private const uint GMEM_MOVEABLE = 0x0002;
        private const uint GMEM_ZEROINIT = 0x0040;

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr LoadLibrary(string fileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr module, string procName);

        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool FreeLibrary(IntPtr module);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr GlobalAlloc(uint flags, UIntPtr bytes);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr GlobalFree(IntPtr memory);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr GlobalLock(IntPtr memory);

        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GlobalUnlock(IntPtr memory);

        /// <summary>
        /// Runs the action with a movable, zeroed global memory block of the given size, freed
        /// afterwards.
        /// </summary>
        public static T WithGlobalMemoryBufferDo<T>(int size, Func<IntPtr, T> action)
        {
            var handle = GlobalAlloc(GMEM_MOVEABLE | GMEM_ZEROINIT, (UIntPtr)(uint)size);
            if (handle == IntPtr.Zero) throw new OutOfMemoryException();
            try
            {
                return action(handle);
            }
            finally
            {
                GlobalFree(handle);
            }
        }

        /// <summary>
        /// Runs the action with the string as a null-terminated ANSI string in movable global
        /// memory; what the callee left there is read back into the string.
        /// </summary>
        public static T WithStringInGlobalMemoryDo<T>(ref string text, Func<IntPtr, T> action)
        {
            var bytes = System.Text.Encoding.GetEncoding(System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage).GetBytes(text ?? string.Empty);
            var result = default(T);
            var content = text;
            WithGlobalMemoryBufferDo(bytes.Length + 1, handle =>
            {
                WithLockedDo(handle, pointer => Marshal.Copy(bytes, 0, pointer, bytes.Length));
                result = action(handle);
                WithLockedDo(handle, pointer => content = Marshal.PtrToStringAnsi(pointer));
                return result;
            });
            text = content;
            return result;
        }

        private static void WithLockedDo(IntPtr handle, Action<IntPtr> action)
        {
            var pointer = GlobalLock(handle);
            if (pointer == IntPtr.Zero) throw new OutOfMemoryException();
            try
            {
                action(pointer);
            }
            finally
            {
                GlobalUnlock(handle);
            }
        }
    }
}

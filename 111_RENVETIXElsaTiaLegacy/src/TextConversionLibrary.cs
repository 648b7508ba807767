/*
 * Loads a native text-converter library, binds its InitConverter32, IsFormatCorrect32 and
 * ForeignToRtf32 exports to delegates, and converts a file into RTF written to a stream. Open
 * loads the module, and the constructor resolves all three exports and then calls InitConverter32
 * once. Convert puts the path and two empty strings into global memory, sets up a global buffer,
 * and calls ForeignToRtf32 with ForeignToRtfCallback. Each callback copies cch bytes from that
 * buffer to the target stream, using fields Convert set beforehand. Dispose or the finalizer frees
 * the module.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Legacy
{
    public class TextConversionLibrary : IDisposable
    {
        private IntPtr LibraryHandle;

        private delegate int OutDelegate(int cch, int nPercentComplete);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate Boolean InitConverter32Delegate(IntPtr hWnd, [MarshalAs(UnmanagedType.LPStr)]string callerName);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate Int16 IsFormatCorrect32Delegate(IntPtr hFileName, IntPtr hInfo);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate Int16 ForeignToRtf32Delegate(IntPtr ghszFile, IntPtr pstgForeign, IntPtr ghBuff, IntPtr ghszClass, IntPtr ghszSubset, OutDelegate lpfnOut);

        private InitConverter32Delegate InitConverter32 { get; set; }

        private IsFormatCorrect32Delegate IsFormatCorrect32 { get; set; }

        private ForeignToRtf32Delegate ForeignToRtf32 { get; set; }

        /// <summary>
        /// A missing export throws here, so construction fails if any of the three functions is
        /// absent from the library.
        /// </summary>
        private TDelegate GetDelegate<TDelegate>(string functionName)
        {
            var procPtr = NativeStuff.GetProcAddress(LibraryHandle, functionName);
            if (procPtr == IntPtr.Zero)
                throw new Exception(string.Format("Could not find function named: {0}".NlsNeutral(), functionName));
            // convert function pointer into delegate
            return (TDelegate)(object)Marshal.GetDelegateForFunctionPointer(procPtr, typeof(TDelegate));
        }

        /// <summary>
        /// A module that fails to load yields null instead of an exception, so callers must check
        /// the result.
        /// </summary>
        public static TextConversionLibrary Open(string libraryName)
        {
            var hModule = NativeStuff.LoadLibrary(libraryName);
            if (hModule == IntPtr.Zero) return null;
            return new TextConversionLibrary(hModule);
        }

        /// <summary>
        /// The callback receives only a byte count and a percentage, so it reads the buffer,
        /// notifier and stream from these fields, which Convert fills before calling the converter.
        /// </summary>
        private IntPtr cbBufferHandle = IntPtr.Zero;

        private Action<Int32> cbNotifier = null;

        private Stream cbOutStream = null;

        private bool disposed = false;

        /// <summary>
        /// The three delegates must be bound before InitConverter32 is invoked, because that call
        /// goes through the property set just above.
        /// </summary>
        private TextConversionLibrary(IntPtr hLibrary)
        {
            if (hLibrary == IntPtr.Zero) throw new AggregateException("Library must have a handle".NlsNeutral());
            LibraryHandle = hLibrary;
            InitConverter32 = GetDelegate<InitConverter32Delegate>("InitConverter32");
            IsFormatCorrect32 = GetDelegate<IsFormatCorrect32Delegate>("IsFormatCorrect32");
            ForeignToRtf32 = GetDelegate<ForeignToRtf32Delegate>("ForeignToRtf32");
            InitConverter32(IntPtr.Zero, "Atlas.ti".NlsNeutral());
        }

        public bool IsFormatCorrect(string filePath)
        {
            return NativeStuff.WithStringInGlobalMemoryDo(ref filePath, hFileName =>
            {
                // A 256-space string is handed over as the info handle; its contents are not read
                // back afterwards.
                var desc = new string(' ', 256);
                var result = NativeStuff.WithStringInGlobalMemoryDo(ref desc, hInfo => IsFormatCorrect32(hFileName, hInfo));
                // Only a native result of exactly 1 counts as a correct format; 0 or any other
                // value gives false.
                return result == 1;
            });
        }

        private Int32 ForeignToRtfCallback(Int32 cch, Int32 nPercentComplete)
        {
            var outBuffer = NativeStuff.GlobalLock(cbBufferHandle);
            if (outBuffer == IntPtr.Zero) throw new OutOfMemoryException();
            try
            {
                var chunk = new byte[cch];
                Marshal.Copy(outBuffer, chunk, 0, cch);
                cbOutStream.Write(chunk, 0, cch);
            }
            finally
            {
                // if we don't unlock this, the local handle we created in Convert will
                // not get released and will remain locked (we cannot clear this because
                // we did not get back the global memory handle to it
                NativeStuff.GlobalUnlock(cbBufferHandle);
            }
            // Progress is reported only after the chunk has been written, and only when a notifier
            // was supplied.
            if (cbNotifier != null) cbNotifier(nPercentComplete);
            return 0;
        }

        public Int16 Convert(string filePath, Stream targetStream, Action<Int32> notifier)
        {
            cbOutStream = targetStream;
            cbNotifier = notifier;

            return NativeStuff.WithGlobalMemoryBufferDo(0x7800, ghBuff =>
            {
                // The callback locks this same handle, so it reads from the buffer the converter
                // was given as ghBuff.
                cbBufferHandle = ghBuff;
                return NativeStuff.WithStringInGlobalMemoryDo(ref filePath, hFileName =>
                {
                    string classDescription = string.Empty;
                    return NativeStuff.WithStringInGlobalMemoryDo(ref classDescription, hDesc =>
                    {
                        string subset = string.Empty;
                        return NativeStuff.WithStringInGlobalMemoryDo(ref subset, hSubset =>
                        {
                            // ForeignToRtf32's result is what Convert returns through the nested
                            // helpers; IntPtr.Zero is passed for the storage argument.
                            return ForeignToRtf32(hFileName, IntPtr.Zero, ghBuff, hDesc, hSubset, ForeignToRtfCallback);
                        });
                    });
                });
            });
        }

        ~TextConversionLibrary()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool explicitDisposing)
        {
            if (disposed) return;
            if (explicitDisposing)
            {
                // dispose other objects here
            }
            // If FreeLibrary throws, the finally block still clears the handle, so a later call
            // returns here instead of freeing the module again.
            if (LibraryHandle == IntPtr.Zero) return;
            InitConverter32 = null;
            IsFormatCorrect32 = null;
            ForeignToRtf32 = null;
            try
            {
                NativeStuff.FreeLibrary(LibraryHandle);
            }
            finally
            {
                LibraryHandle = IntPtr.Zero;
            }
            disposed = true;
        }

    }
}

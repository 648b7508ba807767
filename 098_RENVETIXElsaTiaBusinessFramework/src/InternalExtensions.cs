/*
 * Wraps IOleCommandTarget's QueryStatus and Exec so callers pass managed command ids and
 * arguments, while native VARIANTs and CoTaskMem buffers are created and released here. Command
 * groups travel as a nullable Guid that becomes a null GUID when absent. Every native allocation
 * is released in a finally block, so a failing HRESULT passed to ThrowIfFailed does not leak
 * buffers. Other helpers run a callback against a WeakReference target with a fallback value, and
 * push timestamped entries into a fixed-size diagnostic string array.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Com.Ole;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls
{
    internal static class InternalExtensions
    {
        /// <summary>
        /// Returns one flag set per requested command, in input order; with no commands the result
        /// is empty, and with a null target it is an all-zero array of the same length, e.g.
        /// commands {5, 7} give two zero flags.
        /// </summary>
        public static OLECMDF[] QueryCommandsStatus(
            this IOleCommandTarget self,
            Guid? commandGroup,
            params int[] commands)
        {
            if (commands == null || commands.Length == 0)
            {
                return new OLECMDF[0];
            }

            if (self == null)
            {
                return new OLECMDF[commands.Length];
            }

            // Build list of commands

            GUID cmdGroup = null;
            if (commandGroup.HasValue)
            {
                cmdGroup = new GUID(commandGroup.Value);
            }

            // Each OLECMD starts with cmdf 0; QueryStatus reports into these entries, whose cmdf
            // values are then projected back out after a failing result has gone through
            // ThrowIfFailed.
            var cmds = commands.Select(cmd => new OLECMD { cmdID = cmd, cmdf = 0 }).ToArray();
            self.QueryStatus(cmdGroup, cmds.Length, cmds, null).ThrowIfFailed();
            return cmds.Select(cmd => cmd.cmdf).ToArray();
        }

        /// <summary>
        /// Single-command variant that can also return the command's name or status text; a null
        /// target yields flags 0 and a null text.
        /// </summary>
        public static OLECMDF QueryCommandStatus(
            this IOleCommandTarget self,
            Guid? commandGroup,
            int command,
            OLECMDTEXTF textType,
            out string commandText)
        {
            if (self == null)
            {
                commandText = null;
                return 0;
            }

            // Build list of commands

            GUID cmdGroup = null;
            if (commandGroup.HasValue)
            {
                cmdGroup = new GUID(commandGroup.Value);
            }

            var cmds = new[]
                {
                    new OLECMD
                        {
                            cmdID = command,
                            cmdf = 0
                        }
                };

            var bufferPointer = IntPtr.Zero;
            var bufferCount = 0;

            // A text buffer exists only when text was requested: 1024 UTF-16 characters of 2 bytes
            // each, i.e. 2048 bytes.
            if (textType != OLECMDTEXTF.OLECMDTEXTF_NONE)
            {
                bufferCount = 1024;
                const int ByteSize = 2; // Unicode is always 2 bytes.
                bufferPointer = Marshal.AllocCoTaskMem(bufferCount * ByteSize);
                if (bufferPointer == IntPtr.Zero)
                {
                    throw new OutOfMemoryException();
                }
            }

            try
            {
                OLECMDTEXT text = null;
                if (bufferCount != 0)
                {
                    text = new OLECMDTEXT();
                    text.cmdtextf = textType;
                    text.cwActual = 0;
                    text.cwBuf = bufferCount;
                    text.rgwz = bufferPointer;
                }

                self.QueryStatus(cmdGroup, 1, cmds, text).ThrowIfFailed();

                if (text != null && text.rgwz != IntPtr.Zero)
                {
                    // The character count read is cwActual passed through AtMost with cwBuf,
                    // keeping the read tied to the 1024-character buffer size.
                    commandText = Marshal.PtrToStringUni(text.rgwz, text.cwActual.AtMost(text.cwBuf));
                }
                else
                {
                    commandText = null;
                }

                return cmds[0].cmdf;
            }
            finally
            {
                // Runs on success and on exceptions from QueryStatus, so the text buffer is freed
                // exactly when it was allocated.
                if (bufferPointer != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(bufferPointer);
                }
            }
        }

        /// <summary>
        /// With no args, a null argument pointer is passed; a single IVariantProvider supplies its
        /// own VARIANT; a single other object becomes one VARIANT; several objects become one
        /// VARIANT holding an array of all of them. The result VARIANT is converted to a managed
        /// object before it is cleared and freed.
        /// </summary>
        public static object ExecuteCommand(this IOleCommandTarget self, Guid? commandGroup, int commandId, OLECMDEXECOPT options, params object[] args)
        {
            Contract.RequiresNotNull(self, "self");

            var pargs = IntPtr.Zero;
            try
            {
                IVariantProvider argsVariantProvider = null;
                int variantSize = Marshal.SizeOf(typeof(Variant));

                if (args != null && args.Length != 0)
                {
                    argsVariantProvider = args.Length == 1 ? args[0] as IVariantProvider : null;
                    if (argsVariantProvider != null)
                    {
                        pargs = argsVariantProvider.GetVariant();
                    }
                    else
                    {
                        pargs = Marshal.AllocCoTaskMem(variantSize);
                        if (pargs == IntPtr.Zero)
                        {
                            throw new OutOfMemoryException("Could not allocate CoTaskMem memory for VARIANT.".NlsNeutral());
                        }

                        // VariantInit puts the fresh memory into an empty state before
                        // GetNativeVariantForObject writes into it.
                        NativeMethods.VariantInit(pargs);
                        if (args.Length == 1)
                        {
                            Marshal.GetNativeVariantForObject(args[0], pargs);
                        }
                        else
                        {
                            Marshal.GetNativeVariantForObject(args, pargs);
                        }
                    }
                }

                try
                {
                    GUID cmdGroup = null;
                    if (commandGroup.HasValue)
                    {
                        cmdGroup = new GUID(commandGroup.Value);
                    }

                    // Allocation happens inside the try whose finally releases pargs, so argument
                    // memory is released even if this allocation fails.
                    var resultVariant = Marshal.AllocCoTaskMem(variantSize);
                    if (resultVariant == IntPtr.Zero)
                    {
                        throw new OutOfMemoryException("Could not allocate CoTaskMem memory for VARIANT.".NlsNeutral());
                    }

                    try
                    {
                        NativeMethods.VariantInit(resultVariant);

                        try
                        {
                            self.Exec(cmdGroup, commandId, options, pargs, resultVariant).ThrowIfFailed();
                            // Must run before GetObjectForNativeVariant, which otherwise receives
                            // an array VARIANT with no element type.
                            FixBrokenVariant(resultVariant);
                            return Marshal.GetObjectForNativeVariant(resultVariant);
                        }
                        finally
                        {
                            // The contents are cleared only after the managed object has been
                            // produced; the enclosing finally then frees the VARIANT memory
                            // itself, so clearing always precedes freeing.
                            if (resultVariant != IntPtr.Zero)
                            {
                                NativeMethods.VariantClear(resultVariant);
                            }
                        }
                    }
                    finally
                    {
                        if (resultVariant != IntPtr.Zero)
                        {
                            Marshal.FreeCoTaskMem(resultVariant);
                        }
                    }
                }
                finally
                {
                    if (pargs != IntPtr.Zero)
                    {
                        if (argsVariantProvider != null)
                        {
                            try
                            {
                                argsVariantProvider.ReleaseVariant(pargs);
                            }
                            finally
                            {
                                // Zeroing pargs keeps the outer finally from calling FreeCoTaskMem
                                // on memory owned by the provider.
                                pargs = IntPtr.Zero;
                            }
                        }
                        else
                        {
                            // Clears only the contents of the VARIANT allocated here; its memory
                            // is freed by the outer finally.
                            NativeMethods.VariantClear(pargs);
                        }
                    }
                }
            }
            finally
            {
                if (pargs != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(pargs);
                }
            }
        }

        /// <summary>
        /// Workaround for a bug in mshtml.dll.
        /// 
        /// If the variant is of type VT_ARRAY without an element type, this method reads the
        /// element type of the contained SafeArray and writes VT_ARRAY combined with that
        /// element type back into the variant.
        /// </summary>
        /// <param name="pVariant">Pointer to a native Variant (VARIANT).</param>
        private static void FixBrokenVariant(IntPtr pVariant)
        {
            if (pVariant == IntPtr.Zero)
            {
                return;
            }

            var variant = Marshal.PtrToStructure<Variant>(pVariant);
            const VarEnum VT_ARRAY = VarEnum.VT_ARRAY;
            // Masks to the low 12 type bits, dropping flags such as VT_ARRAY or VT_BYREF from the
            // reported element type.
            const VarEnum VT_TYPEMASK = (VarEnum)0x0FFF;
            // Only a bare VT_ARRAY is handled; a value like VT_ARRAY | VT_I4 already carries its
            // element type and is left unchanged.
            if (variant.VariantType != VT_ARRAY)
            {
                // Variant is not an array.
                return;
            }

            // The union's pvarVal field shares storage with the SAFEARRAY pointer, so it is read
            // as the array pointer here.
            var pArray = variant.TypeUnion.UnionTypes.pvarVal;
            if (pArray == IntPtr.Zero)
            {
                // The Variant contains a null array.
                return;
            }

            // Get the element type of the SafeArray.
            VarEnum elementType;
            var hr = NativeMethods.SafeArrayGetVartype(pArray, out elementType);
            if (hr.Failed)
            {
                // Unable to get the element type.
                return;
            }

            // Example: an element type of VT_BSTR (8) yields a stored type of VT_ARRAY | VT_BSTR,
            // i.e. 0x2008.
            elementType &= VT_TYPEMASK;

            // Extend the SafeArray type back into a usable VARIANT.
            variant.TypeUnion.VarType = (ushort)(elementType | VT_ARRAY);
            // fDeleteOld is false because the same contents are written back; deleting the old
            // value would release the array being kept.
            Marshal.StructureToPtr(variant, pVariant, false);
        }

        /// <summary>
        /// Returns the fallback when the reference or callback is null or the target has been
        /// collected; otherwise returns the callback's result for the live target.
        /// </summary>
        public static TResult Access<TOwner, TResult>(this WeakReference<TOwner> weakReference, TResult fallbackResult, Func<TOwner, TResult> action) where TOwner : class
        {
            if (weakReference == null || action == null)
            {
                return fallbackResult;
            }

            TOwner owner;
            if (!weakReference.TryGetTarget(out owner))
            {
                return fallbackResult;
            }

            if (owner == null)
            {
                return fallbackResult;
            }

            return action.Invoke(owner);
        }

        public static TResult Access<TOwner, TResult>(this WeakReference<TOwner> weakReference, Func<TOwner, TResult> action) where TOwner : class
        {
            return Access(weakReference, default(TResult), action);
        }

        /// <summary>
        /// Reuses the value-returning overload with a dummy result of 0 that is discarded.
        /// </summary>
        public static void Access<TOwner>(this WeakReference<TOwner> weakReference, Action<TOwner> action) where TOwner : class
        {
            Access(
                weakReference,
                0,
                owner =>
                    {
                        action(owner);
                        return 0;
                    });
        }

        /// <summary>
        /// Shifts every entry one slot toward the end, dropping the last, and writes the newest
        /// entry at index 0; e.g. {a, b, c} becomes {new, a, b}. The ticks format places literal
        /// dots between digit groups, so 1234567890 ticks renders as 123.456.7890.
        /// </summary>
        internal static void AddDiag(this string[] self, string text)
        {
            if (self == null)
            {
                return;
            }

            if (self.Length == 0)
            {
                return;
            }

            for (int i = self.Length - 1; i >= 1; i--)
            {
                self[i] = self[i - 1];
            }

            self[0] = string.Format("{0:#0\\.000\\.0000}: {1}".NlsNeutral(), DateTime.Now.Ticks, text);
        }

        internal static void AddDiag(this string[] self, Func<string> text)
        {
            if (self == null)
            {
                return;
            }

            if (self.Length == 0)
            {
                return;
            }

            for (int i = self.Length - 1; i >= 1; i--)
            {
                self[i] = self[i - 1];
            }

            // The text delegate is invoked only when the array is non-empty; a null delegate still
            // shifts the entries and leaves null at index 0.
            self[0] = text == null ? null : string.Format("{0:#0\\.000\\.0000}: {1}".NlsNeutral(), DateTime.Now.Ticks, text());
        }
    }
}

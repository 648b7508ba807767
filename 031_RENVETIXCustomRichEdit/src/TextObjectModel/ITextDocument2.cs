using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace RENVETIX.CustomRichEdit.TextObjectModel
{
    /// <summary>
    /// ITextDocument2 is derived from ITextDocument 
    /// and its dispatch ID's follow after the ITextDocument ones. 
    /// </summary>
    [Guid("01C25500-4268-11D1-883A-3C8B00C10000")]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    [ComImport]
    public interface ITextDocument2 : ITextDocument
    {
        // The ITextDocument members come first again, in its vtable order, so that the members below
        // take the slots that follow them on the native object.
        [DispId(0)]
        new string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        new ITextSelection Selection { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        new int StoryCount { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(3)]
        new ITextStoryRanges StoryRanges { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        new int Saved { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(5)]
        new float DefaultTabStop { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        new void New();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        new void Open([In, MarshalAs(UnmanagedType.Struct)] ref object pVar, [In] int Flags, [In] int CodePage);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        new void Save([In, MarshalAs(UnmanagedType.Struct)] ref object pVar, [In] int Flags, [In] int CodePage);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        new int Freeze();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        new int Unfreeze();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        new void BeginEditCollection();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        new void EndEditCollection();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        new int Undo([In] int Count);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        new int Redo([In] int Count);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        new ITextRange Range([In] int cp1, [In] int cp2);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        new ITextRange RangeFromPoint([In] int x, [In] int y);

        /// <summary>
        /// Registers a message filter with the host's message loop.
        /// </summary>
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall)]
        void AttachMsgFilter([In, MarshalAs(UnmanagedType.IUnknown)] object pFilter);

        /// <summary>
        /// Restores an effect to its default color.
        /// </summary>
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
        void SetEffectColor([In] int Index, [In] uint cr);

        /// <summary>
        /// Returns the color of the effect if it was previously customized by 
        /// a call to ITextDocument::SetEffectColor. 
        /// </summary>
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall)]
        void GetEffectColor([In] int Index, out uint pcr);

        /// <summary>
        /// Gets or sets the caret type
        /// </summary>
        [DispId(24)]
        int CaretType { [DispId(24), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(24), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Gets an active input method editor (IME) context by Hwnd
        /// </summary>
        /// <returns>
        /// Context associated with the specified window
        /// </returns>
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall)]
        int GetImmContext();

        /// <summary>
        /// Releases the resources associated with an IME context.
        /// </summary>
        /// <param name="Context">the context to release</param>
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall)]
        void ReleaseImmContext([In] int Context);


        /// <summary>
        /// Returns the font number, Unicode charset, and code page of the code point position 
        /// according to the attached font properties of the range. 
        /// </summary>
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall)]
        void GetPreferredFont([In] int cp, 
                              [In] int CodePage, 
                              [In] int Option, 
                              [In] int curCodepage, 
                              [In] int curFontSize, 
                              [MarshalAs(UnmanagedType.BStr)] out string pbstr, 
                              out int pPitchAndFamily, 
                              out int pNewFontSize);

        /// <summary>
        /// Read/write notification mode for the client to be notified by 
        /// the completion of read/transmit operations.
        /// </summary>
        [DispId(28)]
        int NotificationMode { [DispId(28), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(28), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Gets the dimensions of the client rectangle within the host window 
        /// in which the text is rendered.
        /// </summary>
        /// <param name="Type">Specifies the type of metric</param>
        [DispId(29), MethodImpl(MethodImplOptions.InternalCall)]
        void GetClientRect([In] int Type, out int pLeft, out int pTop, out int pRight, out int pBottom);

        /// <summary>
        /// Gets a selection object corresponding to the host window selected range, 
        /// if any, that can be activated with a surface Hwnd by calling 
        /// the ITextSelection::GetWindow method.
        /// </summary>
        [DispId(30)]
        ITextSelection SelectionEx { [DispId(30), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Gets the document window on which composition rectangles 
        /// and scrolling messages are instantiated.
        /// </summary>
        [DispId(31), MethodImpl(MethodImplOptions.InternalCall)]
        void GetWindow(out int phWnd);

        /// <summary>
        /// Gets the FE border flags for the text control.
        /// </summary>
        [DispId(32), MethodImpl(MethodImplOptions.InternalCall)]
        void GetFEFlags(out int pFlags);

        /// <summary>
        /// Updates the requested update window for the text control.
        /// </summary>
        [DispId(33), MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateWindow();

        /// <summary>
        /// Verifies whether the given number (cch) of Unicode characters will 
        /// fit in the text control
        /// </summary>
        [DispId(34), MethodImpl(MethodImplOptions.InternalCall)]
        void CheckTextLimit(int cch, ref int pcch);

        /// <summary>
        /// Method placeholder (unsupported).
        /// </summary>
        [DispId(35), MethodImpl(MethodImplOptions.InternalCall)]
        void IMEInProgress(int Mode);

        /// <summary>
        /// For some external need from the common multi-interface client.
        /// </summary>
        [DispId(36), MethodImpl(MethodImplOptions.InternalCall)]
        void SysBeep();

        /// <summary>
        /// forces repagination if automatic view is on for pagination, otherwise 
        /// no effect for Auto Update view used in word processing
        /// </summary>
        [DispId(37), MethodImpl(MethodImplOptions.InternalCall)]
        void Update([In] int Mode);

        /// <summary>
        /// Sends notification messages about the operation of editing controls. 
        /// </summary>
        [DispId(38), MethodImpl(MethodImplOptions.InternalCall)]
        void Notify([In] int Notify);
    }
}

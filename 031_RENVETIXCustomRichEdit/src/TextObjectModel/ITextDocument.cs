using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace RENVETIX.CustomRichEdit.TextObjectModel
{
    /// <summary>
    /// The ITextDocument interface enables you to manipulate 
    /// collections of documents that may span multiple (sub)stories.
    /// </summary>
    [Guid("8CC497C0-A1DF-11CE-8098-00AA0047BE5D")]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    [ComImport]
    public interface ITextDocument
    {
        /// <summary>
        /// Viewed as the ITextFont properties for this ITextDocument,
        /// Name is the ITextDocument name. 
        /// </summary>
        [DispId(0)]
        string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Selection is the special ITextSelection range object 
        /// that corresponds with the selection displayed by the application and can 
        /// thus be also called an insertion point, non-empty selection, or just the Selection. 
        /// </summary>
        [DispId(1)]
        ITextSelection Selection { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// StoryCount is the count of the number of stories in the backing stores of the 
        /// associated subdocument, such as a cell in a text table in the main document.
        /// </summary>
        [DispId(2)]
        int StoryCount { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// StoryRanges is collection of all story ranges comprised of a (sub)story and its 
        /// corresponding set of follow-on linked stories. 
        /// </summary>
        [DispId(3)]
        ITextStoryRanges StoryRanges { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Saved is a read/write property used to indicate whether the document 
        /// has been saved since it was opened or the last time it was changed. 
        /// </summary>
        [DispId(4)]
        int Saved { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// DefaultTabStop is a read/write property that is used to set the default distance
        /// between automatic tab stops. 
        /// </summary>
        [DispId(5)]
        float DefaultTabStop { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Initializes the document to an empty document.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void New();

        /// <summary>
        /// Opens an input stream for an IDocument object given a source Variant pVar,
        /// which can be a string (e.g. VT_BSTR with URL name), file object, etc.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void Open([In, MarshalAs(UnmanagedType.Struct)] ref object pVar, [In] int Flags, [In] int CodePage);

        /// <summary>
        /// Saves the document object text to an output stream.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In, MarshalAs(UnmanagedType.Struct)] ref object pVar, [In] int Flags, [In] int CodePage);

        /// <summary>
        /// Freezes updates to displays of selection
        /// </summary>
        /// <returns> a count of the number of times the display has been frozen.</returns>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        int Freeze();

        /// <summary>
        /// Unfreezes updates to displays of selection
        /// </summary>
        /// <returns> a count of the number of times the display has been frozen.</returns>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        int Unfreeze();

        /// <summary>
        /// Begins grouping a sequence of changes to ITextRange stories.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginEditCollection();

        /// <summary>
        /// Ends the grouping of a sequence of changes to ITextRange stories
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void EndEditCollection();

        /// <summary>
        /// Undoes the last Count editing operations. 
        /// </summary>
        /// <returns> a count of the undo operations remaining on the undo list.</returns>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        int Undo([In] int Count);

        /// <summary>
        /// Redoes the last Count editing operations that have been undone. 
        /// </summary>
        /// <returns> a count of the redo operations remaining on the redo list.</returns>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        int Redo([In] int Count);

        /// <summary>
        /// Returns a range corresponding to the [cp1, cp2) character positions.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ITextRange Range([In] int cp1, [In] int cp2);

        /// <summary>
        /// Returns a range that starts at the character position "nearest" the 
        /// point defined by the x and y coordinates.
        /// </summary>
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ITextRange RangeFromPoint([In] int x, [In] int y);
    }
}

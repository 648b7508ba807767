namespace RENVETIX.CustomRichEdit.TextObjectModel {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Paragraph formatting of a text range (ITextPara of tom.h). A dual COM interface: members
    /// stand in vtable order, each property's getter before its setter; indents and line spacing
    /// are set through SetIndents and SetLineSpacing only.
    /// </summary>
    [Guid("8CC497C4-A1DF-11CE-8098-00AA0047BE5D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface ITextPara {

        [DispId(0)]
        ITextPara Duplicate { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0x401)]
        int CanChange();

        [DispId(0x402)]
        int IsEqual([In, MarshalAs(UnmanagedType.Interface)] ITextPara pPara);

        [DispId(0x403)]
        void Reset([In] int Value);

        [DispId(0x404)]
        int Style { get; [param: In] set; }

        [DispId(0x405)]
        int Alignment { get; [param: In] set; }

        [DispId(0x406)]
        int Hyphenation { get; [param: In] set; }

        [DispId(0x407)]
        float FirstLineIndent { get; }

        [DispId(0x408)]
        int KeepTogether { get; [param: In] set; }

        [DispId(0x409)]
        int KeepWithNext { get; [param: In] set; }

        [DispId(0x410)]
        float LeftIndent { get; }

        [DispId(0x411)]
        float LineSpacing { get; }

        [DispId(0x412)]
        int LineSpacingRule { get; }

        [DispId(0x413)]
        int ListAlignment { get; [param: In] set; }

        [DispId(0x414)]
        int ListLevelIndex { get; [param: In] set; }

        [DispId(0x415)]
        int ListStart { get; [param: In] set; }

        [DispId(0x416)]
        float ListTab { get; [param: In] set; }

        [DispId(0x417)]
        int ListType { get; [param: In] set; }

        [DispId(0x418)]
        int NoLineNumber { get; [param: In] set; }

        [DispId(0x419)]
        int PageBreakBefore { get; [param: In] set; }

        [DispId(0x41A)]
        float RightIndent { get; [param: In] set; }

        [DispId(0x41B)]
        void SetIndents([In] float StartIndent, [In] float LeftIndent, [In] float RightIndent);

        [DispId(0x41C)]
        void SetLineSpacing([In] int LineSpacingRule, [In] float LineSpacing);

        [DispId(0x41D)]
        float SpaceAfter { get; [param: In] set; }

        [DispId(0x41E)]
        float SpaceBefore { get; [param: In] set; }

        [DispId(0x41F)]
        int WidowControl { get; [param: In] set; }

        [DispId(0x420)]
        int TabCount { get; }

        [DispId(0x421)]
        void AddTab([In] float tbPos, [In] int tbAlign, [In] int tbLeader);

        [DispId(0x422)]
        void ClearAllTabs();

        [DispId(0x423)]
        void DeleteTab([In] float tbPos);

        [DispId(0x424)]
        void GetTab([In] int iTab, out float ptbPos, out int ptbAlign, out int ptbLeader);
    }
}

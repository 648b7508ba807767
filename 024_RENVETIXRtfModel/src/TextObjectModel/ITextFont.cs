namespace RENVETIX.CustomRichEdit.TextObjectModel {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Character formatting of a text range (ITextFont of tom.h). A dual COM interface: members
    /// stand in vtable order, each property's getter before its setter.
    /// </summary>
    [Guid("8CC497C3-A1DF-11CE-8098-00AA0047BE5D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface ITextFont {

        [DispId(0)]
        ITextFont Duplicate { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0x301)]
        int CanChange();

        [DispId(0x302)]
        int IsEqual([In, MarshalAs(UnmanagedType.Interface)] ITextFont pFont);

        [DispId(0x303)]
        void Reset([In] int Value);

        [DispId(0x304)]
        int Style { get; [param: In] set; }

        [DispId(0x305)]
        TomTernary AllCaps { get; [param: In] set; }

        [DispId(0x306)]
        int Animation { get; [param: In] set; }

        [DispId(0x307)]
        int BackColor { get; [param: In] set; }

        [DispId(0x308)]
        TomTernary Bold { get; [param: In] set; }

        [DispId(0x309)]
        int Emboss { get; [param: In] set; }

        [DispId(0x30A)]
        int ForeColor { get; [param: In] set; }

        [DispId(0x30B)]
        TomTernary Hidden { get; [param: In] set; }

        [DispId(0x30C)]
        int Engrave { get; [param: In] set; }

        [DispId(0x30D)]
        TomTernary Italic { get; [param: In] set; }

        [DispId(0x30E)]
        float Kerning { get; [param: In] set; }

        [DispId(0x30F)]
        int LanguageID { get; [param: In] set; }

        [DispId(0x310)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x311)]
        int Outline { get; [param: In] set; }

        [DispId(0x312)]
        float Position { get; [param: In] set; }

        [DispId(0x313)]
        TomTernary Protected { get; [param: In] set; }

        [DispId(0x314)]
        TomTernary Shadow { get; [param: In] set; }

        [DispId(0x315)]
        float Size { get; [param: In] set; }

        [DispId(0x316)]
        TomTernary SmallCaps { get; [param: In] set; }

        [DispId(0x317)]
        float Spacing { get; [param: In] set; }

        [DispId(0x318)]
        TomTernary StrikeThrough { get; [param: In] set; }

        [DispId(0x319)]
        TomTernary Subscript { get; [param: In] set; }

        [DispId(0x31A)]
        TomTernary Superscript { get; [param: In] set; }

        [DispId(0x31B)]
        int Underline { get; [param: In] set; }

        [DispId(0x31C)]
        int Weight { get; [param: In] set; }
    }
}

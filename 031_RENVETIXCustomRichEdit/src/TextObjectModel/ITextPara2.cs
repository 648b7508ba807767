namespace RENVETIX.CustomRichEdit.TextObjectModel {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    /// <summary>
    /// Dual COM interface extending ITextPara; members are declared in vtable order after the
    /// inherited ones, so reordering or inserting members shifts every slot and breaks calls on the
    /// native object.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    [Guid("C241F5E4-7206-11D8-A2C7-00A0D1D6C6B3")]
    [ComImport()]
    public interface ITextPara2 : ITextPara {
        
        // The ITextPara members come first again, in its vtable order, so that the members below take
        // the slots that follow them on the native object.
        [DispId(0)]
        new ITextPara Duplicate { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0x401)]
        new int CanChange();

        [DispId(0x402)]
        new int IsEqual([In, MarshalAs(UnmanagedType.Interface)] ITextPara pPara);

        [DispId(0x403)]
        new void Reset([In] int Value);

        [DispId(0x404)]
        new int Style { get; [param: In] set; }

        [DispId(0x405)]
        new int Alignment { get; [param: In] set; }

        [DispId(0x406)]
        new int Hyphenation { get; [param: In] set; }

        [DispId(0x407)]
        new float FirstLineIndent { get; }

        [DispId(0x408)]
        new int KeepTogether { get; [param: In] set; }

        [DispId(0x409)]
        new int KeepWithNext { get; [param: In] set; }

        [DispId(0x410)]
        new float LeftIndent { get; }

        [DispId(0x411)]
        new float LineSpacing { get; }

        [DispId(0x412)]
        new int LineSpacingRule { get; }

        [DispId(0x413)]
        new int ListAlignment { get; [param: In] set; }

        [DispId(0x414)]
        new int ListLevelIndex { get; [param: In] set; }

        [DispId(0x415)]
        new int ListStart { get; [param: In] set; }

        [DispId(0x416)]
        new float ListTab { get; [param: In] set; }

        [DispId(0x417)]
        new int ListType { get; [param: In] set; }

        [DispId(0x418)]
        new int NoLineNumber { get; [param: In] set; }

        [DispId(0x419)]
        new int PageBreakBefore { get; [param: In] set; }

        [DispId(0x41A)]
        new float RightIndent { get; [param: In] set; }

        [DispId(0x41B)]
        new void SetIndents([In] float StartIndent, [In] float LeftIndent, [In] float RightIndent);

        [DispId(0x41C)]
        new void SetLineSpacing([In] int LineSpacingRule, [In] float LineSpacing);

        [DispId(0x41D)]
        new float SpaceAfter { get; [param: In] set; }

        [DispId(0x41E)]
        new float SpaceBefore { get; [param: In] set; }

        [DispId(0x41F)]
        new int WidowControl { get; [param: In] set; }

        [DispId(0x420)]
        new int TabCount { get; }

        [DispId(0x421)]
        new void AddTab([In] float tbPos, [In] int tbAlign, [In] int tbLeader);

        [DispId(0x422)]
        new void ClearAllTabs();

        [DispId(0x423)]
        new void DeleteTab([In] float tbPos);

        [DispId(0x424)]
        new void GetTab([In] int iTab, out float ptbPos, out int ptbAlign, out int ptbLeader);
        
        // 'Borders' binds to dispid 1280
        [DispId(1280)]
        System.Object Borders {
            // Returned as a plain object because the declared type is only a COM interface pointer
            // here; callers must cast or query it themselves.
            [DispId(1280)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        // 'Duplicate2' property accessor member 'get' binds to dispid 1281,
        // 'Duplicate2' property accessor member 'set' binds to dispid 1281
        [DispId(1281)]
        ITextPara2 Duplicate2 {
            // Getter and setter share dispid 1281, so late-bound callers reach both through one
            // dispatch member, distinguished only by get or put.
            [DispId(1281)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The setter copies formatting from the supplied paragraph object rather than
            // replacing this reference.
            [DispId(1281)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        // 'FontAlignment' property accessor member 'get' binds to dispid 1282,
        // 'FontAlignment' property accessor member 'set' binds to dispid 1282
        [DispId(1282)]
        int FontAlignment {
            // Declared as int, which is 32-bit in C#; the value crosses the COM boundary at that
            // width, so callers pass and receive 32-bit values.
            [DispId(1282)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            // Set takes its value by input only; the [In] attribute keeps the marshaler from
            // copying anything back.
            [DispId(1282)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        // 'HangingPunctuation' property accessor member 'get' binds to dispid 1283,
        // 'HangingPunctuation' property accessor member 'set' binds to dispid 1283
        [DispId(1283)]
        int HangingPunctuation {
            // Same 32-bit int width as FontAlignment; any change to the parameter type alters the
            // vtable signature.
            [DispId(1283)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            // Input-only setter, mirroring the getter's dispid 1283.
            [DispId(1283)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        // 'SnapToGrid' property accessor member 'get' binds to dispid 1284,
        // 'SnapToGrid' property accessor member 'set' binds to dispid 1284
        [DispId(1284)]
        int SnapToGrid {
            // Shares the 32-bit int convention of the other ITextPara2 paragraph flags.
            [DispId(1284)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            // Input-only setter bound to the same dispid 1284 as the getter.
            [DispId(1284)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        // 'TrimPunctuationAtStart' property accessor member 'get' binds to dispid
        // 1285, 'TrimPunctuationAtStart' property accessor member 'set' binds to
        // dispid 1285
        [DispId(1285)]
        int TrimPunctuationAtStart {
            // Dispid 1285 is shared by getter and setter, as with the other paragraph flags.
            [DispId(1285)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            // Input-only setter; the value is not read back after the call.
            [DispId(1285)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        // 'GetEffects' function binds to dispid 1286
        [DispId(1286)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetEffects(
            out int Value, 
            out int Mask
        );
        
        // 'GetProperty' function binds to dispid 1287
        [DispId(1287)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetProperty(
            [In()] int Type, 
            out int Value
        );
        
        // 'IsEqual2' function binds to dispid 1288
        [DispId(1288)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int IsEqual2(
            [In()] [MarshalAs(UnmanagedType.Interface)] ITextPara2 pPara
        );
        
        // 'SetEffects' function binds to dispid 1289
        [DispId(1289)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetEffects(
            [In()] long Value, 
            [In()] long Mask
        );
        
        // 'SetProperty' function binds to dispid 1296
        [DispId(1296)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetProperty(
            [In()] long Type, 
            [In()] long Value
        );
    }
}

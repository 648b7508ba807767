namespace RENVETIX.CustomRichEdit.TextObjectModel {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    using RENVETIX.CustomRichEdit.NativeAPIs;
    
    /// <summary>
    /// Dual interface for a span of text; base type of ITextSelection, so its member order also
    /// fixes the selection's vtable prefix.
    /// </summary>
    [Guid("8CC497C2-A1DF-11CE-8098-00AA0047BE5D")]
    [DefaultMember("Text")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface ITextRange {
        
        // 'Text' property accessor member 'get' binds to dispid 0, 'Text' property
        // accessor member 'set' binds to dispid 0
        [DispId(0)]
        string Text {
            // Text is the default member (dispid 0), so late-bound access to the range without a
            // member name reads or writes this string.
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The string is marshaled as a BSTR; a null string reaches the native side as a null
            // BSTR.
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        // 'Char' property accessor member 'get' binds to dispid 513, 'Char'
        // property accessor member 'set' binds to dispid 513
        [DispId(513)]
        int Char {
            // Char is exchanged as an int rather than a C# char, so values outside 16 bits are not
            // truncated by the marshaler.
            [DispId(513)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            // Input-only setter bound to dispid 513.
            [DispId(513)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        // 'Duplicate' property accessor member 'get' binds to dispid 514
        [DispId(514)]
        ITextRange Duplicate {
            // Read-only: each get yields a separate range object that can be moved without moving
            // this one.
            [DispId(514)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        // 'FormattedText' property accessor member 'get' binds to dispid 515,
        // 'FormattedText' property accessor member 'set' binds to dispid 515
        [DispId(515)]
        ITextRange FormattedText {
            // Getter and setter share dispid 515; the setter takes another range whose formatted
            // content is applied to this one.
            [DispId(515)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // Setter passes the range by interface pointer with [In] only.
            [DispId(515)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        // 'Start' property accessor member 'get' binds to dispid 516, 'Start'
        // property accessor member 'set' binds to dispid 516
        [DispId(516)]
        int Start {
            // Start and End are character positions; setting one past the other is resolved by the
            // native editor, not here.
            [DispId(516)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            // Input-only setter bound to dispid 516.
            [DispId(516)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        // 'End' property accessor member 'get' binds to dispid 517, 'End' property
        // accessor member 'set' binds to dispid 517
        [DispId(517)]
        int End {
            // Getter bound to dispid 517, pairing with Start.
            [DispId(517)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            // Input-only setter bound to dispid 517.
            [DispId(517)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        // 'Font' property accessor member 'get' binds to dispid 518, 'Font'
        // property accessor member 'set' binds to dispid 518
        [DispId(518)]
        ITextFont Font {
            // Getter returns the range's character formatting object through dispid 518.
            [DispId(518)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // Setter applies the supplied font object to this range.
            [DispId(518)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        // 'Para' property accessor member 'get' binds to dispid 519, 'Para'
        // property accessor member 'set' binds to dispid 519
        [DispId(519)]
        ITextPara Para {
            // Getter returns the paragraph formatting object through dispid 519.
            [DispId(519)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // Setter applies the supplied paragraph object to this range.
            [DispId(519)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        // 'StoryLength' property accessor member 'get' binds to dispid 520
        [DispId(520)]
        int StoryLength {
            // Read-only length of the whole story the range belongs to, not of the range itself.
            [DispId(520)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        // 'StoryType' property accessor member 'get' binds to dispid 521
        [DispId(521)]
        int StoryType {
            // Read-only story type, returned as a raw int.
            [DispId(521)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        // 'Collapse' function binds to dispid 528
        [DispId(528)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Collapse(
            [In()] int bStart
        );
        
        // 'Expand' function binds to dispid 529
        [DispId(529)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Expand(
            [In()] TomUnit Unit
        );
        
        // 'GetIndex' function binds to dispid 530
        [DispId(530)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetIndex(
            [In()] TomUnit Unit
        );
        
        // 'SetIndex' function binds to dispid 531
        [DispId(531)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetIndex(
            [In()] TomUnit Unit, 
            [In()] int Index, 
            [In()] int Extend
        );
        
        // 'SetRange' function binds to dispid 532
        [DispId(532)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetRange(
            [In()] int cpActive, 
            [In()] int cpOther
        );
        
        // 'InRange' function binds to dispid 533
        [DispId(533)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int InRange(
            [In()] [MarshalAs(UnmanagedType.Interface)] ITextRange pRange
        );
        
        // 'InStory' function binds to dispid 534
        [DispId(534)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int InStory(
            [In()] [MarshalAs(UnmanagedType.Interface)] ITextRange pRange
        );
        
        // 'IsEqual' function binds to dispid 535
        [DispId(535)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int IsEqual(
            [In()] [MarshalAs(UnmanagedType.Interface)] ITextRange pRange
        );
        
        // 'Select' function binds to dispid 536
        [DispId(536)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Select();
        
        // 'StartOf' function binds to dispid 537
        [DispId(537)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int StartOf(
            [In()] TomUnit Unit, 
            [In()] int Extend
        );
        
        // 'EndOf' function binds to dispid 544
        [DispId(544)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int EndOf(
            [In()] TomUnit Unit, 
            [In()] int Extend
        );
        
        // 'Move' function binds to dispid 545
        [DispId(545)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Move(
            [In()] TomUnit Unit, 
            [In()] int Count
        );
        
        // 'MoveStart' function binds to dispid 546
        [DispId(546)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int MoveStart(
            [In()] TomUnit Unit, 
            [In()] int Count
        );
        
        // 'MoveEnd' function binds to dispid 547
        [DispId(547)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int MoveEnd(
            [In()] TomUnit Unit, 
            [In()] int Count
        );
        
        // 'MoveWhile' function binds to dispid 548
        [DispId(548)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int MoveWhile(
            [In()] [MarshalAs(UnmanagedType.Struct)] ref object Cset, 
            [In()] int Count
        );
        
        // 'MoveStartWhile' function binds to dispid 549
        [DispId(549)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int MoveStartWhile(
            [In()] [MarshalAs(UnmanagedType.Struct)] ref object Cset, 
            [In()] int Count
        );
        
        // 'MoveEndWhile' function binds to dispid 550
        [DispId(550)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int MoveEndWhile(
            [In()] [MarshalAs(UnmanagedType.Struct)] ref object Cset, 
            [In()] int Count
        );
        
        // 'MoveUntil' function binds to dispid 551
        [DispId(551)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int MoveUntil(
            [In()] [MarshalAs(UnmanagedType.Struct)] ref object Cset, 
            [In()] int Count
        );
        
        // 'MoveStartUntil' function binds to dispid 552
        [DispId(552)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int MoveStartUntil(
            [In()] [MarshalAs(UnmanagedType.Struct)] ref object Cset, 
            [In()] int Count
        );
        
        // 'MoveEndUntil' function binds to dispid 553
        [DispId(553)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int MoveEndUntil(
            [In()] [MarshalAs(UnmanagedType.Struct)] ref object Cset, 
            [In()] int Count
        );
        
        // 'FindText' function binds to dispid 560
        [DispId(560)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int FindText(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstr, 
            [In()] int cch, 
            [In()] int Flags
        );
        
        // 'FindTextStart' function binds to dispid 561
        [DispId(561)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int FindTextStart(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstr, 
            [In()] int cch, 
            [In()] int Flags
        );
        
        // 'FindTextEnd' function binds to dispid 562
        [DispId(562)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int FindTextEnd(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstr, 
            [In()] int cch, 
            [In()] int Flags
        );
        
        // 'Delete' function binds to dispid 563
        [DispId(563)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Delete(
            [In()] TomUnit Unit, 
            [In()] int Count
        );
        
        // 'Cut' function binds to dispid 564
        [DispId(564)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Cut(
            [MarshalAs(UnmanagedType.Struct)] out object pVar
        );
        
        // 'Copy' function binds to dispid 565
        [DispId(565)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Copy(
            [In()] [Out()] ref OleVariant pVar
        );
        
        // 'Paste' function binds to dispid 566
        [DispId(566)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Paste(
            [In()] [MarshalAs(UnmanagedType.Struct)] ref object pVar, 
            [In()] int Format
        );
        
        // 'CanPaste' function binds to dispid 567
        [DispId(567)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int CanPaste(
            [In()] [MarshalAs(UnmanagedType.Struct)] ref object pVar, 
            [In()] int Format
        );
        
        // 'CanEdit' function binds to dispid 568
        [DispId(568)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int CanEdit();
        
        // 'ChangeCase' function binds to dispid 569
        [DispId(569)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangeCase(
            [In()] int Type
        );
        
        // 'GetPoint' function binds to dispid 576
        [DispId(576)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetPoint(
            [In()] int Type, 
            out int px, 
            out int py
        );
        
        // 'SetPoint' function binds to dispid 577
        [DispId(577)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPoint(
            [In()] int x, 
            [In()] int y, 
            [In()] int Type, 
            [In()] int Extend
        );
        
        // 'ScrollIntoView' function binds to dispid 578
        [DispId(578)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ScrollIntoView(
            [In()] int Value
        );
        
        // 'GetEmbeddedObject' function binds to dispid 579
        [DispId(579)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetEmbeddedObject();
    }
}

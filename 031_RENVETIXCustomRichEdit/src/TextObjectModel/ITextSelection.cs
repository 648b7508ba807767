/*
 * Declares the managed view of the rich edit control's COM selection object, so C# code can call
 * it through a runtime-callable wrapper instead of raw pointers. It repeats every ITextRange
 * member and then adds members only a selection has: key-style moves, home and end keys, typed
 * text, and the Flags and Typ values. Early-bound calls go through the vtable in declaration
 * order, while each DispId serves late-bound callers through IDispatch. An ITextRange wrapper
 * becomes a selection only by casting, which makes the runtime query the native object for this
 * interface's GUID.
 */
namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Reflection;


  /// <summary>
  /// Casting a wrapper to this interface issues QueryInterface with this identifier; if the native
  /// object does not answer it, an explicit cast throws InvalidCastException and an 'as' cast
  /// yields null.
  /// </summary>
  [Guid("8CC497C1-A1DF-11CE-8098-00AA0047BE5D")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  [DefaultMember("Text")]
  [ComImport]
  public interface ITextSelection : ITextRange
  {
    // The ITextRange members come first again, in its vtable order, so that the selection's own
    // members below take the slots that follow them on the native object.
    [DispId(0)]
    new string Text
    {
      // The native BSTR result is converted into a managed string on return.
      [DispId(0)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      // Getter and setter share dispid 0, the IDispatch default-value id, which matches
      // DefaultMember("Text"); IDispatch tells them apart by invoke kind, property get versus
      // property put.
      [DispId(0)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// Exchanged as a 32-bit int, not as a C# char, so callers convert to and from char themselves.
    /// </summary>
    [DispId(513)]
    new int Char
    {
      [DispId(513)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
      [DispId(513)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: In()]
      set;
    }

    /// <summary>
    /// Only a getter is declared, so assigning Duplicate does not compile, and its one accessor
    /// takes one vtable slot.
    /// </summary>
    [DispId(514)]
    new ITextRange Duplicate
    {
      // The result is typed ITextRange even when read from a selection; treating it as
      // ITextSelection needs a cast, which queries the native object again.
      [DispId(514)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    /// <summary>
    /// Both accessors carry an ITextRange interface pointer rather than the BSTR that Text uses.
    /// </summary>
    [DispId(515)]
    new ITextRange FormattedText
    {
      [DispId(515)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
      [DispId(515)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    [DispId(516)]
    new int Start
    {
      [DispId(516)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
      [DispId(516)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: In()]
      set;
    }

    [DispId(517)]
    new int End
    {
      [DispId(517)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
      [DispId(517)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: In()]
      set;
    }

    /// <summary>
    /// Each wrapper the getter returns holds a reference on the native object until it is released
    /// or collected, so long-lived code can call Marshal.ReleaseComObject when done with it.
    /// </summary>
    [DispId(518)]
    new ITextFont Font
    {
      [DispId(518)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
      [DispId(518)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    [DispId(519)]
    new ITextPara Para
    {
      [DispId(519)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
      [DispId(519)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// Read-only: a single get accessor means a single vtable slot here, and adding a setter would
    /// shift every slot declared after it.
    /// </summary>
    [DispId(520)]
    new int StoryLength
    {
      [DispId(520)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    [DispId(521)]
    new int StoryType
    {
      [DispId(521)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    /// <summary>
    /// bStart is an int, not a bool, so it crosses as a 32-bit value unchanged; a TomBoolean value
    /// must be cast to int before it is passed.
    /// </summary>
    [DispId(528)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new void Collapse([In()] int bStart);

    /// <summary>
    /// TomUnit is passed as its declared type here and through the movement methods that follow,
    /// unlike the selection-only methods at the end, which take the unit as a plain int.
    /// </summary>
    [DispId(529)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int Expand([In()] TomUnit Unit);

    [DispId(530)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int GetIndex([In()] TomUnit Unit);

    [DispId(531)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new void SetIndex([In()] TomUnit Unit, [In()] int Index, [In()] int Extend);

    [DispId(532)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new void SetRange([In()] int cpActive, [In()] int cpOther);

    /// <summary>
    /// Like every member without PreserveSig, a failing HRESULT is thrown as an exception, and the
    /// int returned is the native method's out value, not the HRESULT.
    /// </summary>
    [DispId(533)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int InRange([In()] [MarshalAs(UnmanagedType.Interface)] ITextRange pRange);

    [DispId(534)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int InStory([In()] [MarshalAs(UnmanagedType.Interface)] ITextRange pRange);

    [DispId(535)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int IsEqual([In()] [MarshalAs(UnmanagedType.Interface)] ITextRange pRange);

    [DispId(536)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new void Select();

    [DispId(537)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int StartOf([In()] TomUnit Unit, [In()] int Extend);

    [DispId(544)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int EndOf([In()] TomUnit Unit, [In()] int Extend);

    [DispId(545)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int Move([In()] TomUnit Unit, [In()] int Count);

    [DispId(546)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int MoveStart([In()] TomUnit Unit, [In()] int Count);

    [DispId(547)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int MoveEnd([In()] TomUnit Unit, [In()] int Count);

    /// <summary>
    /// Cset travels as a VARIANT passed by reference, so a string or a number both fit in the
    /// object, and the runtime writes any change back into the caller's variable when the call
    /// returns.
    /// </summary>
    [DispId(548)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int MoveWhile([In()] [MarshalAs(UnmanagedType.Struct)] ref object Cset, [In()] int Count);

    [DispId(549)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int MoveStartWhile([In()] [MarshalAs(UnmanagedType.Struct)] ref object Cset, [In()] int Count);

    [DispId(550)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int MoveEndWhile([In()] [MarshalAs(UnmanagedType.Struct)] ref object Cset, [In()] int Count);

    [DispId(551)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int MoveUntil([In()] [MarshalAs(UnmanagedType.Struct)] ref object Cset, [In()] int Count);

    [DispId(552)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int MoveStartUntil([In()] [MarshalAs(UnmanagedType.Struct)] ref object Cset, [In()] int Count);

    [DispId(553)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int MoveEndUntil([In()] [MarshalAs(UnmanagedType.Struct)] ref object Cset, [In()] int Count);

    /// <summary>
    /// The search text crosses as a BSTR, and cch is passed separately beside it.
    /// </summary>
    [DispId(560)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int FindText([In()] [MarshalAs(UnmanagedType.BStr)] string bstr, [In()] int cch, [In()] int Flags);

    [DispId(561)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int FindTextStart([In()] [MarshalAs(UnmanagedType.BStr)] string bstr, [In()] int cch, [In()] int Flags);

    [DispId(562)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int FindTextEnd([In()] [MarshalAs(UnmanagedType.BStr)] string bstr, [In()] int cch, [In()] int Flags);

    [DispId(563)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int Delete([In()] TomUnit Unit, [In()] int Count);

    /// <summary>
    /// The VARIANT the native method fills is converted to a managed object on return; an interface
    /// pointer inside it arrives as a wrapper that needs a cast before use.
    /// </summary>
    [DispId(564)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new void Cut([MarshalAs(UnmanagedType.Struct)] out object pVar);

    /// <summary>
    /// Unlike its neighbours this one has PreserveSig, so the HRESULT comes back as the int result
    /// and is not thrown; callers must check it themselves, where any negative value means failure.
    /// pVar is an OleVariant passed by reference in both directions instead of being converted to
    /// object.
    /// </summary>
    [DispId(565)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int Copy([In()] [Out()] ref OleVariant pVar);

    /// <summary>
    /// pVar goes as a VARIANT by reference, so the object the caller passes is marshaled to a
    /// VARIANT and written back after the call.
    /// </summary>
    [DispId(566)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new void Paste([In()] [MarshalAs(UnmanagedType.Struct)] ref object pVar, [In()] int Format);

    [DispId(567)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int CanPaste([In()] [MarshalAs(UnmanagedType.Struct)] ref object pVar, [In()] int Format);

    [DispId(568)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new int CanEdit();

    [DispId(569)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new void ChangeCase([In()] int Type);

    /// <summary>
    /// Both coordinates come back from the one call through the out parameters.
    /// </summary>
    [DispId(576)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new void GetPoint([In()] int Type, out int px, out int py);

    [DispId(577)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new void SetPoint([In()] int x, [In()] int y, [In()] int Type, [In()] int Extend);

    [DispId(578)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new void ScrollIntoView([In()] int Value);

    /// <summary>
    /// Returned as IUnknown, so the managed result is a plain object wrapper; reaching a specific
    /// interface on it needs a cast, which issues QueryInterface.
    /// </summary>
    [DispId(579)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    new object GetEmbeddedObject();

    // 'Flags' property accessor member 'get' binds to dispid 257, 'Flags'
    // property accessor member 'set' binds to dispid 257
    [DispId(257)]
    int Flags
    {
      // Flags and the members after it have lower dispids than the inherited ones yet are declared
      // last; the vtable follows declaration order, not dispid order, so moving them breaks
      // early-bound calls while late-bound calls by dispid still work.
      [DispId(257)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
      // Getter and setter share dispid 257 and are distinguished by invoke kind, as with Text.
      [DispId(257)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: In()]
      set;
    }

    // 'Typ' property accessor member 'get' binds to dispid 258
    [DispId(258)]
    int Typ
    {
      // The selection-only methods that follow take Unit as a plain int rather than TomUnit, so a
      // TomUnit value must be cast to int before it is passed.
      [DispId(258)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    // 'MoveLeft' function binds to dispid 259
    [DispId(259)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int MoveLeft([In()] int Unit, [In()] int Count, [In()] int Extend);

    // 'MoveRight' function binds to dispid 260
    [DispId(260)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int MoveRight([In()] int Unit, [In()] int Count, [In()] int Extend);

    // 'MoveUp' function binds to dispid 261
    [DispId(261)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int MoveUp([In()] int Unit, [In()] int Count, [In()] int Extend);

    // 'MoveDown' function binds to dispid 262
    [DispId(262)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int MoveDown([In()] int Unit, [In()] int Count, [In()] int Extend);

    // 'HomeKey' function binds to dispid 263
    [DispId(263)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int HomeKey([In()] int Unit, [In()] int Extend);

    // 'EndKey' function binds to dispid 264
    [DispId(264)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int EndKey([In()] int Unit, [In()] int Extend);

    // 'TypeText' function binds to dispid 265
    [DispId(265)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void TypeText([In()] [MarshalAs(UnmanagedType.BStr)] string bstr);
  }
}

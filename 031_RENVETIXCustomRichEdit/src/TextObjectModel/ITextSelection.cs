namespace RENVETIX.CustomRichEdit.TextObjectModel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Reflection;


  /// <summary>
  /// Dual interface for the control's active selection; inherits every ITextRange member, which
  /// must stay first in the vtable.
  /// </summary>
  [Guid("8CC497C1-A1DF-11CE-8098-00AA0047BE5D")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  [DefaultMember("Text")]
  [ComImport]
  public interface ITextSelection : ITextRange
  {
    // 'Flags' property accessor member 'get' binds to dispid 257, 'Flags'
    // property accessor member 'set' binds to dispid 257
    [DispId(257)]
    int Flags
    {
      // Flags is a plain int bit field read through dispid 257.
      [DispId(257)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
      // Input-only setter for the same dispid 257 flags.
      [DispId(257)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: In()]
      set;
    }

    // 'Typ' property accessor member 'get' binds to dispid 258
    [DispId(258)]
    int Typ
    {
      // Read-only; the member is named Typ as declared here, so callers must use that exact name.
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

/*
 * Wraps a native COM collection whose items are ITextRange objects, so C# can walk it with foreach
 * or fetch one item by index. GetEnumerator goes through the runtime's enumerator-to-IEnumVARIANT
 * marshaler, so each item a loop yields is an object that must be cast to ITextRange before use.
 */
namespace RENVETIX.CustomRichEdit.TextObjectModel {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.Collections;
    
    
    [Guid("8CC497C5-A1DF-11CE-8098-00AA0047BE5D")]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface ITextStoryRanges : IEnumerable {
        
        // 'GetEnumerator' function binds to dispid -4
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        
        // 'Item' function binds to dispid 0
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITextRange Item(
            [In()] int Index
        );
        
        // 'Count' property accessor member 'get' binds to dispid 2
        [DispId(2)]
        int Count {
            // Read-only; together with Item it lets a plain for loop walk the collection without
            // the enumerator.
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
    }
}

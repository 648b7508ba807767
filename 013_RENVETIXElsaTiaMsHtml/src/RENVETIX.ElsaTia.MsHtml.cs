/*
 * Declares managed views of COM interfaces from the HTML document object model, so .NET code can
 * read and write anchor, line-break and block element properties and work with attribute
 * collections on native objects. Each interface is ComImport, so the runtime supplies no
 * implementation and forwards every call to the underlying COM object by vtable slot or dispatch
 * id. Strings cross as BSTRs and object results as COM interface pointers. The
 * attribute-collection interfaces return IHTMLDOMAttribute or IHTMLDOMAttribute2 objects, and one
 * collection exposes a COM enumerator as a .NET IEnumerator.
 */
namespace RENVETIX.ElsaTia.MsHtml
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Without an InterfaceType attribute a ComImport interface is treated as dual, so calls bind
    /// to vtable slots in declaration order. Adding, removing or reordering members, or a getter or
    /// setter, shifts later slots and makes calls reach the wrong native method.
    /// </summary>
    [ComImport, Guid("3051041D-98B5-11CF-BB82-00AA00BDCE0B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IHTMLAnchorElement3
    {
        // Properties
        [DispId(1151)]
        string shape { [MethodImpl(MethodImplOptions.InternalCall), DispId(1151)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1151)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// The get and set accessors take two consecutive vtable slots, just like those of shape
        /// above, so each property here uses two slots in the layout.
        /// </summary>
        [DispId(1152)]
        string coords { [MethodImpl(MethodImplOptions.InternalCall), DispId(1152)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1152)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1153)]
        string href { [MethodImpl(MethodImplOptions.InternalCall), DispId(1153)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1153)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("30510469-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLAttributeCollection3
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1150)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMAttribute getNamedItem([MarshalAs(UnmanagedType.BStr), In] string bstrName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1151)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMAttribute setNamedItem([In, MarshalAs(UnmanagedType.Interface)] IHTMLDOMAttribute pNodeIn);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1152)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMAttribute removeNamedItem([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// item is declared before length even though its dispatch id is higher; slot order follows
        /// source order, not dispatch ids, so this order must be kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1154)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMAttribute item([In] int index);

        // Properties
        [DispId(1153)]
        int length { [MethodImpl(MethodImplOptions.InternalCall), DispId(1153)] get; }
    }

    [ComImport, Guid("3050F1F0-98B5-11CF-BB82-00AA00BDCE0B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IHTMLBRElement
    {
        // Properties
        [DispId(-2147413096)]
        string clear { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FDisplayBind), DispId(-2147413096)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147413096), TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FDisplayBind)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// This interface declares clear with the same dispatch id as IHTMLBRElement; dispatch ids are
    /// scoped to their own interface, so the two do not clash.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("3050F208-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLBlockElement
    {
        // Properties
        [DispId(-2147413096)]
        string clear { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147413096), TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FDisplayBind)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147413096), TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FDisplayBind)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// The TypeLibFunc flags only record type-library attributes for the properties and do not
    /// change how calls are marshaled.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("3050F823-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLBlockElement2
    {
        // Properties
        [DispId(1001)]
        string cite { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FDisplayBind), DispId(1001)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1001), TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FDisplayBind)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1002)]
        string width { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FDisplayBind), DispId(1002)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1002), TypeLibFunc(TypeLibFuncFlags.FBindable | TypeLibFuncFlags.FDisplayBind)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("30510494-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLBlockElement3
    {
        // Properties
        [DispId(1150)]
        string cite { [MethodImpl(MethodImplOptions.InternalCall), DispId(1150)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1150)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// DefaultMember("item") matches item's dispatch id 0, which COM treats as the default member,
    /// so late-bound callers can index the collection without naming item.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("item"), Guid("3050F4C3-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLAttributeCollection : IEnumerable
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// The argument travels as a VARIANT by reference and may be left out. The result is
        /// returned as a plain object holding an IDispatch pointer, so callers must cast it to the
        /// attribute interface they need.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object item([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object name);

        // Properties
        [DispId(1500)]
        int length { [MethodImpl(MethodImplOptions.InternalCall), DispId(1500)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("3050F80A-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLAttributeCollection2
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1501)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMAttribute getNamedItem([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1502)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMAttribute setNamedItem([In, MarshalAs(UnmanagedType.Interface)] IHTMLDOMAttribute ppNode);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1503)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMAttribute removeNamedItem([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("305106FA-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLAttributeCollection4
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1155)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMAttribute2 getNamedItemNS([In, MarshalAs(UnmanagedType.Struct)] ref object pvarNS, [In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// The node to insert crosses as an interface pointer. The native collection receives the
        /// COM object behind the managed wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1156)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMAttribute2 setNamedItemNS([In, MarshalAs(UnmanagedType.Interface)] IHTMLDOMAttribute2 pNodeIn);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1157)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMAttribute2 removeNamedItemNS([In, MarshalAs(UnmanagedType.Struct)] ref object pvarNS, [In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// These three name-only methods match those in the older collection interfaces but return
        /// IHTMLDOMAttribute2. Their place after the NS methods fixes their vtable slots.
        /// </summary>
        [DispId(1158), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMAttribute2 getNamedItem([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1159)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMAttribute2 setNamedItem([In, MarshalAs(UnmanagedType.Interface)] IHTMLDOMAttribute2 pNodeIn);

        [DispId(1160), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMAttribute2 removeNamedItem([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// The index is a plain int passed by value, unlike the VARIANT argument of
        /// IHTMLAttributeCollection.item.
        /// </summary>
        [DispId(1161), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMAttribute2 item([In] int index);

        // Properties
        [DispId(1162)]
        int length { [MethodImpl(MethodImplOptions.InternalCall), DispId(1162)] get; }
    }
}

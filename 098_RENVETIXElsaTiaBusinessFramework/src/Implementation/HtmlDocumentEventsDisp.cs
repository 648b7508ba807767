/*
 * Receives HTML document events as a late-bound COM sink, where the caller identifies each event
 * only by its numeric dispatch ID. Name lookup and type information are not offered, so only
 * Invoke does real work. Invoke runs inside the base class's Trace wrapper and forwards scroll and
 * drag-enter events to the owner.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Common;
using System.Diagnostics;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Implementation
{
    internal class HtmlDocumentEventsDisp: HtmlDocumentEventsBase, IDispatch
    {
        private const int DispIdOnScroll = 1014;
        /// <summary>
        /// The hex literal exceeds int.MaxValue, so unchecked is needed to reinterpret it as a
        /// negative signed int.
        /// </summary>
        private const int DispIdOnDragEnter = unchecked((int)0x80010016);

        public HtmlDocumentEventsDisp(IHtmlDocumentEventsOwner owner, ActiveXTraceCoordinator traceCoordinator): base(owner, traceCoordinator)
        { }

        protected override Type InterfaceType => typeof(IDispatch);

        public HRESULT GetIDsOfNames(
            [In] ref Guid riid,
            [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeParamIndex = 2)] string[] rgszNames,
            [In, MarshalAs(UnmanagedType.U4)] int cNames,
            [In, MarshalAs(UnmanagedType.U4)] int lcid,
            [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] rgDispId)
        {
            // No names are resolvable, so callers must already know the numeric dispatch IDs.
            return HRESULT.DISP_E_UNKNOWNNAME;
        }

        public HRESULT GetTypeInfo(
            [In, MarshalAs(UnmanagedType.U4)] int iTInfo,
            [In, MarshalAs(UnmanagedType.U4)] int lcid,
            [MarshalAs(UnmanagedType.Interface)] out ITypeInfo info)
        {
            info = null;
            return HRESULT.E_NOTIMPL;
        }

        public HRESULT GetTypeInfoCount(out int pctinfo)
        {
            // A count of zero tells callers that GetTypeInfo has nothing to return.
            pctinfo = 0;
            return HRESULT.S_OK;
        }

        public HRESULT Invoke([In] int dispIdMember, ref Guid riid, int lcid, DISPATCH flags, IntPtr pDispParams, IntPtr pVarResult, IntPtr pExcepInfo, IntPtr puArgErr)
        {
            // The detail lambda is passed to Trace rather than a built string.
            return Trace(
                Interface.IDispatch,
                nameof(Invoke),
                () => $"{nameof(dispIdMember)}: {Diagnostic.GetDispIdName(dispIdMember)}, {nameof(flags)}: {flags}",
                () =>
                {
                    // Calls without the METHOD flag, such as property gets, are rejected before
                    // any event handling.
                    if((flags & DISPATCH.METHOD) == 0) return HRESULT.DISP_E_MEMBERNOTFOUND;

                    // A call with ID 1014 and METHOD reaches OnScroll; any other ID is ignored yet
                    // still answered with S_OK.
                    if(dispIdMember == DispIdOnScroll)
                        OwnerReference.Access(owner => owner.OnScroll());
                    else if(dispIdMember == DispIdOnDragEnter)
                        OwnerReference.Access(owner => owner.OnDragEnter());

                    return HRESULT.S_OK;
                });
        }
    }
}

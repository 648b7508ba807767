using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace RENVETIX.CustomRichEdit.NativeAPIs
{
    /// <summary>
    /// Interface implemented by RichEdit control clients to access RichEdit control 
    /// OLE functionality.
    /// </summary>
    [ComImport, Guid("00020D03-0000-0000-C000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRichEditOleCallback
    {
        /// <summary>
        /// The control calls this method when it needs a storage interface to create 
        /// an object. 
        /// </summary>
        /// <param name="ret">Pointer to the created storage or null if failed</param>
        /// <returns>Result code</returns>
        [PreserveSig]
        int GetNewStorage(out IStorage ret);

        /// <summary>
        /// The control calls this method to get in-place active frame and document objects. 
        /// It is used when an object gets an UIActivate message.
        /// </summary>
        /// <param name="lplpFrame">lplpFrame Pointer to an IOleInPlaceFrame pointer. This 
        /// parameter contains the in-place frame window object of the control. The caller must 
        /// call IOleInPlaceFrame::AddRef on this pointer if it is required.</param>
        /// <param name="lplpDoc">Pointer to an IOleInPlaceUIWindow pointer. This parameter 
        /// contains the in-place document window object of the control.</param>
        /// <param name="lpFrameInfo">Pointer to an OLEINPLACEFRAMEINFO structure that stores 
        /// frame window information. This information is necessary for the IOleInPlaceFrame::
        /// SetMenu and IOleInPlaceFrame::TranslateAccelerator methods.</param>
        /// <returns>Result code</returns>
        [PreserveSig]
        int GetInPlaceContext(IntPtr lplpFrame, IntPtr lplpDoc, IntPtr lpFrameInfo);

        /// <summary>
        /// The control calls this method when an in-place operation ends.
        /// </summary>
        /// <param name="fShow">The value of the WPARAM that is sent with the EM_SHOWCONTAINERUI 
        /// message that hides in-place editing of objects.</param>
        /// <returns>If successful, S_OK; otherwise, the return value is an OLE-defined error 
        /// value.</returns>
        [PreserveSig]
        int ShowContainerUI(int fShow);

        /// <summary>
        /// The control calls this method to determine whether to accept an object.
        /// </summary>
        /// <param name="lpclsid">Reference to the CLSID of the object.</param>
        /// <param name="lpstg">Pointer to the storage of the object. This parameter is a 
        /// pointer to the IStorage. You can use this pointer, provided it is not NULL, to 
        /// query whether the object being pasted is in fact the specified class. If the 
        /// pointer is NULL, then the object is being drag-and-dropped.</param>
        /// <param name="cp">Character position at which the client determines whether or 
        /// not to accept the object.</param>
        /// <returns>
        /// If the method succeeds, it returns S_OK. Otherwise, it will return one of 
        /// the OLE-defined error values.
        /// </returns>
        [PreserveSig]
        int QueryInsertObject(ref Guid lpclsid, IntPtr lpstg, int cp);

        /// <summary>
        /// The control calls this method when an object is 
        /// deleted from the control.
        /// </summary>
        /// <param name="lpoleobj">Pointer to the IOleObject interface of the object 
        /// being deleted.</param>
        /// <returns>If successful, S_OK or S_FALSE otherwise</returns>
        [PreserveSig]
        int DeleteObject(IntPtr lpoleobj);

        /// <summary>
        /// The control calls this method to determine whether to accept the data 
        /// being pasted or dropped into the control. 
        /// </summary>
        /// <param name="lpdataobj">Pointer to the IDataObject interface of the data being 
        /// pasted or dropped.</param>
        /// <param name="lpcfFormat">Pointer to a format EtcPair that indicates the 
        /// clipboard format of the data to be pasted. 
        /// If the client returns S_OK, this parameter specifies the format that is pasted 
        /// and overrides the REO_GETMETAFILE, REO_GETOBJ, or REO_STATIC flags specified in 
        /// the IRichEditOleCallback::GetClipboardData method.</param> 
        /// <param name="reco">New object flags. IRichEditOleCallback::QueryAcceptData uses 
        /// this parameter to pass the flags that GetClipboardData returns.</param>
        /// <param name="fReally">Flag indicating whether the control is actually pasting 
        /// or dropping the data.</param>
        /// <param name="hMetaPict">Optional handle to a metafile containing a user-provided 
        /// icon-picture. fReally must be zero if this parameter is specified.</param>
        /// <returns>
        /// If the paste or drop is successful, S_OK; otherwise, an OLE error value.
        /// </returns>
        [PreserveSig]
        int QueryAcceptData(IDataObject lpdataobj, IntPtr lpcfFormat, int reco,
                            int fReally, IntPtr hMetaPict);

        /// <summary>
        /// Control calls this method when the user presses SHIFT+F1.
        /// </summary>
        /// <param name="fEnterMode">If this parameter is TRUE, the user has pressed SHIFT+F1 
        /// from outside the RTF control. In this case, the control does not call IOleObject
        /// ::OnContextHelp to give the object an opportunity to display help. Instead, call 
        /// the help for the container. If this parameter is FALSE, the user has pressed
        /// the SHIFT+F1 over the RTF control. The control calls also IOleObject::OnContextHelp
        /// for any embedded OLE objects to enable them to display help.</param>
        /// <returns>The method returns S_OK if the context-sensitive help succeeds; 
        /// otherwise, it returns an OLE error code.</returns>
        [PreserveSig]
        int ContextSensitiveHelp(int fEnterMode);

        /// <summary>
        /// The control calls this method when a client queries whether it accepts 
        /// a specified clipboard format, and then the client decides to proceed with the paste.
        /// </summary>
        /// <param name="lpchrg">Range of text for which to get the data object. If (0, –1), 
        /// the data object is for the entire contents.</param>
        /// <param name="reco">Retrieval flags.</param>
        /// <param name="lplpdataobj">Pointer to the location that stores a pointer to 
        /// the IDataObject interface.</param>
        /// <returns>
        /// If the method succeeds, it returns S_OK. Otherwise, it will return 
        /// one of the OLE-defined error values.
        /// </returns>
        [PreserveSig]
        int GetClipboardData(CHARRANGE lpchrg, int reco, IntPtr lplpdataobj);

        /// <summary>
        /// The control calls this method to determine whether the drag operation 
        /// should be allowed.
        /// </summary>
        /// <param name="fDrag">Flag indicating whether the drag operation is beginning (TRUE) 
        /// or is in progress (FALSE). The control will call this method with 
        /// this parameter set to FALSE during the duration of a drag operation.</param>
        /// <param name="grfKeyState">Keyboard modifier flags as passed to IDropTarget::DragOver.</param>
        /// <param name="pdwEffect">Pointer to the type of drag operation. This parameter is 
        /// a pointer to the DWORD passed to the IDropTarget::DragOverto indicate the pointer 
        /// location. The client can ignore or filter this parameter.</param>
        /// <returns>
        /// If the method succeeds, it returns S_OK. Otherwise, it will return 
        /// one of the OLE-defined error values.
        /// </returns>
        [PreserveSig]
        int GetDragDropEffect(bool fDrag, int grfKeyState, ref int pdwEffect);

        /// <summary>
        /// The control calls this method when the user right-clicks to enable the client 
        /// to replace or extend the Help object's context menu.
        /// </summary>
        /// <param name="seltype">Object selection flags.</param>
        /// <param name="lpoleobj">Pointer to the IOleObject interface of the object on 
        /// which the mouse was clicked, if any.</param>
        /// <param name="lpchrg">Character range at the mouse location.</param>
        /// <param name="hmenu">Menu for the object.</param>
        /// <returns>
        /// If the method succeeds, it returns S_OK. Otherwise, it will return 
        /// one of the OLE-defined error values.
        /// </returns>
        [PreserveSig]
        int GetContextMenu(short seltype, IntPtr lpoleobj, CHARRANGE lpchrg,
                           out IntPtr hmenu);

    }
}

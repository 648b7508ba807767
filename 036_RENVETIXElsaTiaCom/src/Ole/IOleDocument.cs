using System;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Native;

namespace RENVETIX.ElsaTia.Com.Ole;

/// <summary>
/// The fundamental interface for a document object.
/// </summary>
/// <remarks><para>IOleDocument  is provided to
/// permit a document object to create and manage multiple views of
/// its document. The IOleDocument interface is implemented by the
/// document object.</para>
/// <para>Each view is represented by its
/// own instance of the OLE interface IOleDocumentView.
/// IOleDocument  provides methods that allow the management
/// of views themselves.</para>
/// </remarks>
///
[ComVisible(true)]
[Guid("b722bcc5-4e68-101b-a2bc-00aa00404770")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleDocument
{

  /// <summary>
  /// Creates an instance of IOleDocumentView to manage a view of
  /// this document object.
  /// </summary>
  /// <param name="pIPSite">Pointer to the IOleInPlaceSite to
  ///   which the newly created document view is to be bound.</param>
  /// <param name="pstm">Pointer to the stream containing view
  ///   state data. If NULL, the view is initialized with default
  ///   state. The stream must have been saved with a previous call to
  ///   <see cref="IOleDocumentView.SaveViewState"/></param>
  /// <param name="dwReserved">Reserved for future use; must be
  ///   zero.</param>
  /// <param name="ppView">out:  Pointer to the variable that will
  ///   receive the <see cref="IOleDocumentView"/> pointer to the newly
  ///   created view.</param>
  /// <remarks>If pstm is
  /// non-NULL, the document object applies the view state from the stream.</remarks>
  [PreserveSig]
  HRESULT CreateView(
    [In, MarshalAs(UnmanagedType.Interface)]
    IOleInPlaceSite pIPSite,
    System.Runtime.InteropServices.ComTypes.IStream pstm,
    int dwReserved,
    [MarshalAs(UnmanagedType.Interface)]
    out IOleDocumentView ppView);

  /// <summary>
  /// Gets a DOCMISC value that specifies the nature of the
  /// document.
  /// </summary>
  /// <param name="pdwStatus">Pointer to a combination of
  /// DOCMISC flags that identify the nature of the document
  /// object.</param>
  [PreserveSig]
  HRESULT GetDocMiscStatus(
    out int pdwStatus);

  /// <summary>
  /// Provides a mechanism by which a container can obtain
  /// IOleDocumentView interface pointers associated with a
  /// document object.
  /// </summary>
  /// <param name="ppEnum">out: Pointer to the variable that receives
  /// the IEnumOleDocumentViews enumerator object pointer.</param>
  /// <param name="ppView">Out: Pointer to the variable that receives
  /// the view pointer if the document supports only a single view.</param>
  /// <returns>S_OK if successful or an OLE-defined error result
  /// otherwise</returns>
  [PreserveSig]
  HRESULT EnumViews(
    [MarshalAs(UnmanagedType.Interface)]
    out IEnumOleDocumentViews ppEnum,
    [MarshalAs(UnmanagedType.Interface)]
    out IOleDocumentView ppView);


}

/// <summary>
/// Provides a mechanism by which a document object can get in
/// contact with its document container.
/// </summary>
/// <remarks><para>The method in this interface is implemented by
/// the client site of the container.</para>
///</remarks>
[Guid("b722bcc7-4e68-101b-a2bc-00aa00404770")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleDocumentSite
{

  /// <summary>
  /// Asks the container to activate the given document view.
  /// </summary>
  /// <param name="pViewToActivate">Pointer to the view of the
  /// document object that is to be activated.</param>
  /// <returns>S_OK if successful or an OLE-defined error value otherwise.</returns>
  [PreserveSig]
  HRESULT ActivateMe(
    [In, MarshalAs(UnmanagedType.Interface)]
    IOleDocumentView pViewToActivate);

}

/// <summary>
/// Each instance of IOleDocumentView represents one view of the
/// document object.
/// </summary>
/// <remarks><para>IOleDocumentView  manages the view's connection
/// to the container's IOleInPlaceSite and
/// also supports the container's need to
/// save and restore its view state.</para></remarks>
[ComVisible(true)]
[Guid("B722BCC6-4E68-101B-A2BC-00AA00404770")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleDocumentView
{

  /// <summary>
  /// Provides the IOleInPlaceSite interface pointer that the document
  /// object is to use when talking to the container.
  /// </summary>
  /// <param name="pIPSite">Pointer to the IOleInPlaceSite interface</param>
  /// <returns>S_OK if successful or an OLE-defined error value otherwise</returns>
  /// <remarks><para>If pIPSite is NULL, the document object must stop
  /// conversing with the site.</para>
  /// </remarks>
  [PreserveSig]
  HRESULT SetInPlaceSite(
    [In, MarshalAs(UnmanagedType.Interface)]
    IOleInPlaceSite pIPSite);

  /// <summary>
  /// Provides the IOleInPlaceSite interface pointer used to
  /// communicate with the container.
  /// </summary>
  /// <param name="ppIPSite">out: Pointer to the variable that receives
  /// the interface pointer</param>
  /// <returns>S_OK if successful or an OLE-defined error value otherwise</returns>
  [PreserveSig]
  HRESULT GetInPlaceSite(
    [MarshalAs(UnmanagedType.Interface)]
    out IOleInPlaceSite ppIPSite);

  /// <summary>
  /// Provides the client code with an interface to the document
  /// object.
  /// </summary>
  /// <param name="ppunk">Out:  The IUnknown interface of the document
  ///   object that is viewed by this view.</param>
  [PreserveSig]
  HRESULT GetDocument(
    [MarshalAs(UnmanagedType.Interface)]
    out object ppunk);

  /// <summary>
  /// Specifies the area of the container's window occupied by the
  /// document's view.
  /// </summary>
  /// <param name="prcView">Pointer to the rectangle's coordinates</param>
  /// <returns>S_OK if successful or an OLE-defined error
  /// value otherwise.</returns>
  [PreserveSig]
  HRESULT SetRect(
    [In]
    ref RECT prcView);

  /// <summary>
  /// Provides to the caller the rectangle that the container has
  /// specified for the view.
  /// </summary>
  /// <param name="prcView">Receives the view rectangle</param>
  /// <returns>S_OK if successful or an OLE-defined error value
  /// otherwise</returns>
  [PreserveSig]
  HRESULT GetRect(
    [In, Out]
    ref RECT prcView);

  /// <summary>
  /// Allows the container to pass the view rectangle together with
  /// the scroll bar and size box rectangles to the document view.
  /// </summary>
  /// <param name="prcView">The rectangle designating the entire area
  ///   available in the container for this view of the document.</param>
  /// <param name="prcHScroll">The rectangle designating the part of
  ///   prcView designated for horizontal scrolling.</param>
  /// <param name="prcVScroll">The rectangle designating the part of
  ///   prcView designated for vertical scrolling.</param>
  /// <param name="prcSizeBox">The rectangle designating the part of
  ///   prcView designated for a size box.</param>
  /// <returns>S_OK if successful or an OLE-defined error value
  /// otherwise</returns>
  [PreserveSig]
  HRESULT SetRectComplex(
    [In]
    ref RECT prcView,
    [In]
    ref RECT prcHScroll,
    [In]
    ref RECT prcVScroll,
    [In]
    ref RECT prcSizeBox);

  /// <summary>
  /// Shows or hides the view.
  /// </summary>
  /// <param name="fShow">TRUE if the view is to become
  ///   visible and FALSE if it is to be hidden</param>
  /// <returns>S_OK if successful or an OLE-defined error value
  /// otherwise</returns>
  [PreserveSig]
  HRESULT Show(
    bool fShow);

  /// <summary>
  /// Activates or deactivates the user interface of the view.
  /// </summary>
  /// <param name="fUIActivate">If TRUE, IOleDocumentView::UIActivate
  ///   activates the UI. If FALSE, it deactivates UI -- the object is
  ///   still in-place-active, but is no longer UI-active.</param>
  /// <returns>S_OK</returns>
  [PreserveSig]
  HRESULT UIActivate(
    bool fUIActivate);

  /// <summary>
  /// Asks the view to open itself in a separate pop-up window.
  /// </summary>
  /// <returns>S_OK or an OLE-defined error value.</returns>
  [PreserveSig]
  HRESULT Open();

  /// <summary>
  /// Instructs the document view to close itself and release its
  /// IOleInPlaceSite pointer.
  /// </summary>
  /// <param name="dwReserved">Reserved for future use</param>
  /// <returns>S_OK if successful or an OLE-defined error
  /// otherwise</returns>
  [PreserveSig]
  HRESULT Close(
    [In, MarshalAs(UnmanagedType.U4)]
    int dwReserved);

  /// <summary>
  /// Instructs the document object to save to the specified stream
  /// any information needed to re-create the view during a later
  /// session of the object.
  /// </summary>
  /// <param name="pstm">Pointer to the IStream interface on which the
  /// view information is to be saved.</param>
  /// <returns>S_OK if successful or an OLE-defined error value
  /// otherwise</returns>
  [PreserveSig]
  HRESULT SaveViewState(
    [In, MarshalAs(UnmanagedType.Interface)]
    System.Runtime.InteropServices.ComTypes.IStream pstm);

  /// <summary>
  /// Instructs the document view to initialize itself to the state
  /// information from the specified stream.
  /// </summary>
  /// <param name="pstm">The stream containing state information
  ///   previously written by IOleDocumentView::SaveViewState</param>
  /// <returns>S_OK if successful or an OLE-defined error value
  /// otherwise</returns>
  [PreserveSig]
  HRESULT ApplyViewState(
    [In, MarshalAs(UnmanagedType.Interface)]
    System.Runtime.InteropServices.ComTypes.IStream pstm);

  /// <summary>
  /// Clones a document view.
  /// </summary>
  /// <param name="pIPSiteNew">Pointer to the in-place site for the
  ///   new view</param>
  /// <param name="ppViewNew">out:  The new document view interface
  ///   pointer</param>
  [PreserveSig]
  HRESULT Clone(
    [In, MarshalAs(UnmanagedType.Interface)]
    IOleInPlaceSite pIPSiteNew,
    [MarshalAs(UnmanagedType.Interface)]
    out IOleDocumentView ppViewNew);
}

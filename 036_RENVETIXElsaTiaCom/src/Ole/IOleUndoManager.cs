using System;
using System.Linq;
using System.Runtime.InteropServices;

// ReSharper disable InconsistentNaming
// ReSharper disable UnusedMember.Global

namespace RENVETIX.ElsaTia.Com.Ole;

/// <summary>
/// Member order is the COM vtable order, so reordering or inserting members breaks every call.
/// Every method carries PreserveSig, so a failure comes back as the returned HRESULT rather than as
/// an exception, and callers must check it. Undo units, parent units and enumerators are passed as
/// raw IntPtr, so the marshaler does no reference counting for them and the caller manages AddRef
/// and Release. The bool parameters of Close and Enable are marshaled with the default four-byte
/// Win32 BOOL. The description strings come back as BSTRs, which the marshaler converts to managed
/// strings and frees.
/// </summary>
[ComImport, Guid("D001F200-EF97-11CE-9BC9-00AA00608E01"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleUndoManager
{
    // 
    // * <summary>Opens a parent undo unit on the undo manager.</summary>
    // 
    // * <param name="pPUU">Pointer to the IOleParentUndoUnit interface of the parent undo unit to open.</param>
    // 
    // * <returns>Returns S_OK if successful, otherwise error codes.</returns>
    // 
    // * <remarks>Nested calling of the Open method is supported.
    // 
    // * @method_name IOleUndoManager::Open </remarks>
	[PreserveSig]
    HRESULT Open(IntPtr pPUU);


    // 
    // * <summary>Closes the currently open parent undo unit.</summary>
    // * 
    // * <param name="pPUU">The parent undo unit to close.</param>
    // * <param name="commit">TRUE to keep the closed undo unit; FALSE to discard it.</param>
    // 
    // * <remarks>Nested calling of the Close method is supported. If there is no parent
    // * undo unit open when Close is called, an error is returned.
    // 
    // * @method_name IOleUndoManager::Close </remarks>
	[PreserveSig]
    HRESULT Close(IntPtr pPUU, bool commit);

    // 
    // * <summary>Registers the specified undo unit with the undo stack of the IOleUndoManager.</summary>
    
    // * <param name="pUU">Pointer to an IOleUndoUnit interface to be registered on the undo stack.</param>
    
    // * <returns>Returns S_OK if successful or if the undo manager is disabled and undo units can
    // * no longer be added; otherwise, error codes.</returns>
    
    // * <remarks>
    // * @method_name IOleUndoManager::Add </remarks>
	[PreserveSig]
    HRESULT Add(IntPtr pUU);


    // 
    // * <summary>Retrieves the state of the parent undo units associated with the undo manager.</summary>
    // 
    // * <param name="pdwState">Receives the open parent state.</param>
    
    // * <returns>Returns S_OK if successful, otherwise error codes.</returns>
    
    // * <remarks>
    // * @method_name IOleUndoManager::GetOpenParentState </remarks>
	[PreserveSig]
    HRESULT GetOpenParentState(out int pdwState);


    // 
    // * <summary>Pops all the undo units, beginning with the specified
    // * undo unit, off the undo stack of the undo manager.</summary>
    // 
    // * <param name="pUU">Pointer to the undo unit from which all undo units in the undo
    // * stack are to be discarded. The specified undo unit itself is also discarded.</param>
    // 
    // * <returns>Returns S_OK if successful, otherwise error codes.</returns>
    // 
    // * <remarks>
    // * @method_name IOleUndoManager::DiscardFrom </remarks>
	[PreserveSig]
    HRESULT DiscardFrom(IntPtr pUU);


    // 
    // * <summary>Performs an undo operation, starting at the top of the undo stack and
    // * continuing up to the specified undo unit.</summary>
    // 
    // * <param name="pUU">Pointer to the undo unit up to which the undo operation is to occur.</param>
    // 
    // * <returns>Returns S_OK if successful, otherwise error codes.</returns>
    // 
    // * <remarks>
    // * @method_name IOleUndoManager::UndoTo </remarks>
	[PreserveSig]
    HRESULT UndoTo(IntPtr pUU);


    // 
    // * <summary>Performs a redo operation, starting at the top of the redo stack and
    // * continuing up to the specified redo unit.</summary>
    // 
    // * <param name="pUU">Pointer to the redo unit up to which the redo operation is to occur.</param>
    // 
    // * <returns>Returns S_OK if successful, otherwise error codes.</returns>
    // 
    // * <remarks>
    // * @method_name IOleUndoManager::RedoTo </remarks>
	[PreserveSig]
    HRESULT RedoTo(IntPtr pUU);


    // 
    // * <summary>Returns an enumerator for the undo stack of the IOleUndoManager.</summary>
    // 
    // * <param name="ppEnum">Pointer to the enumerator.</param>
    // 
    // * <returns>Returns S_OK if successful, otherwise error codes.</returns>
    // 
    // * <remarks>
    // * @method_name IOleUndoManager::EnumUndoable </remarks>
	[PreserveSig]
    HRESULT EnumUndoable(IntPtr ppEnum);


    // 
    // * <summary>Returns an enumerator for the redo stack of the IOleUndoManager.</summary>
    // 
    // * <param name="ppEnum">Pointer to the enumerator.</param>
    // 
    // * <returns>Returns S_OK if successful, otherwise error codes.</returns>
    // 
    // * <remarks>
    // * @method_name IOleUndoManager::EnumRedoable </remarks>
	[PreserveSig]
    HRESULT EnumRedoable(IntPtr ppEnum);


    // 
    // * <summary>Retrieves a short string describing the last undo item in the undo stack.</summary>
    // 
    // * <param name="description">Receives the description.</param>
    // 
    // * <returns>Returns S_OK if successful, otherwise error codes.</returns>
    // 
    // * <remarks>
    // * @method_name IOleUndoManager::GetLastUndoDescription </remarks>
	[PreserveSig]
    HRESULT GetLastUndoDescription([MarshalAs(UnmanagedType.BStr)] out string description);


    // 
    // * <summary>Retrieves a short string describing the last redo item in the redo stack.</summary>
    // 
    // * <param name="description">Receives the description.</param>
    // 
    // * <returns>Returns S_OK if successful, otherwise error codes.</returns>
    // 
    // * <remarks>
    // * @method_name IOleUndoManager::GetLastRedoDescription </remarks>
	[PreserveSig]
    HRESULT GetLastRedoDescription([MarshalAs(UnmanagedType.BStr)] out string description);


    // 
    // * <summary>Enables or disables the undo capabilities of the undo manager.</summary>
    // 
    // * <param name="fEnable">TRUE to enable the undo capabilities; otherwise, FALSE.</param>
    // 
    // * <returns>Returns S_OK if successful, otherwise error codes.</returns>
    // 
    // * <remarks>
    // * @method_name IOleUndoManager::Enable </remarks>
    [PreserveSig]
    HRESULT Enable(bool fEnable);
}

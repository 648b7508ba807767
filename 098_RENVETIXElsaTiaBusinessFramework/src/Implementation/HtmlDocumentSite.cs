/*
 * Acts as the COM client site for a hosted HTML document control, answering its callbacks for
 * commands, keyboard accelerators, service lookup, zoom, host UI, data filtering and in-place
 * activation. Each interface method hands its body to the inherited Trace helper with an interface
 * tag, a method name and a lambda that builds the detail text, and many bodies just return a fixed
 * HRESULT that accepts or declines the request. The few calls that need the host's judgement go
 * through a weak reference to the owner, passing Access a fallback value, so the site does not
 * keep its owner alive. Values crossing the COM boundary are converted here: input VARIANTs become
 * managed objects that are released after use, and managed results are written back as VARIANTs or
 * interface pointers. The in-place site interfaces forward step by step, from the windowless
 * interface to the extended one and then to IOleInPlaceSite.
 */
#region

using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Com.Ole;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Native;
using Variant = RENVETIX.ElsaTia.Com.Com.Variant;
using IDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;
using IServiceProvider = RENVETIX.ElsaTia.Com.Com.IServiceProvider;

#endregion

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Implementation
{
    /// <summary>
    /// The IOleInPlaceSite and IOleWindow members are not defined in this class, so they come from
    /// ActiveXSite; the derived interfaces below reuse them by casting this to the narrower
    /// interface, which makes one implementation answer for all of them.
    /// </summary>
    internal class HtmlDocumentSite :
                                      ActiveXSite,
                                      IOleCommandTarget,
                                      IOleControlSite,
                                      IServiceProvider,
                                      IZoomEvents,
                                      IDocHostShowUI,
                                      IDocHostUIHandler2,
                                      IDocHostUIHandler,
                                      IOleInPlaceSiteWindowless,
                                      IOleInPlaceSiteEx,
                                      IOleInPlaceSite,
                                      IOleWindow
    {
        /// <summary>
        /// Weak so that references held by the native document to this site do not keep the owner
        /// alive; every owner callback in this class goes through Access on this field instead of a
        /// strong reference.
        /// </summary>
        private readonly WeakReference<IHtmlDocumentSiteOwner> OwnerReference;


        public HtmlDocumentSite( IHtmlDocumentSiteOwner owner, ActiveXTraceCoordinator traceCoordinator )
            : base( owner, traceCoordinator )
        {
            // The owner is handed to the base as well. trackResurrection is true, so the reference
            // keeps resolving while the owner is being finalized, up to the point it is actually
            // collected.
            this.OwnerReference = new WeakReference<IHtmlDocumentSiteOwner>( owner, true );
        }


        #region IOleCommandTarget


        /// <summary>
        /// Reports every command group and command as unsupported; prgCmds and pCmdText are left
        /// unchanged and are only read to build the trace text.
        /// </summary>
        HRESULT IOleCommandTarget.QueryStatus( GUID pguidCmdGroup, Int32 cCmds, OLECMD[] prgCmds, OLECMDTEXT pCmdText )
        {
            // The detail text is built inside a lambda, so the command names are only looked up
            // through Diagnostic if that delegate is invoked.
            return this.Trace(
                              Interface.IOleCommandTarget,
                              "QueryStatus".NlsNeutral(),
                                   () => String.Format(
                                                       "cmd: {0}, cnt: {1}".NlsNeutral(),
                                                       Diagnostic.GetCommandNames( pguidCmdGroup, prgCmds ),
                                                       cCmds ),
                              () => HRESULT.OLECMDERR_E_NOTSUPPORTED );
        }


        /// <summary>
        /// Routes a command from the document to the owner: the input VARIANT is turned into a
        /// managed object, the owner handles the command, and its result is written back to the
        /// caller's VARIANT only on success.
        /// </summary>
        HRESULT IOleCommandTarget.Exec( GUID pguidCmdGroup,
                                        Int32 nCmdID,
                                        OLECMDEXECOPT nCmdexecopt,
                                        IntPtr pvaIn,
                                        IntPtr pvaOut )
        {
            return this.Trace(
                              Interface.IOleCommandTarget,
                              "Exec".NlsNeutral(),
                                   () => String.Format( "cmd: {0}, options: {1}".NlsNeutral(), Diagnostic.GetCommandName( pguidCmdGroup, nCmdID ), nCmdexecopt ),
                              () =>
                              {
                                  // A zero pvaIn becomes null here, so the owner sees a null input
                                  // for commands that carry no argument.
                                  Object inputValue = GetVariantValue( pvaIn );
                                  Object returnValue = null;

                                  try
                                  {
                                      // A missing command group arrives as a null GUID wrapper and
                                      // is passed on as Guid.Empty; E_FAIL is the fallback result
                                      // handed to Access alongside the owner callback.
                                      HRESULT result = this.OwnerReference.Access(
                                                                                  HRESULT.E_FAIL,
                                                                                       owner => owner.OleCommandTargetExecute(
                                                                                                                              pguidCmdGroup?.guid
                                                                                                                           ?? Guid.Empty,
                                                                                                                              nCmdID,
                                                                                                                              nCmdexecopt,
                                                                                                                              ref inputValue,
                                                                                                                              out returnValue ) );

                                      // Output is written only when the owner succeeded, the
                                      // caller supplied an out VARIANT and the owner produced a
                                      // value; for example S_OK with returnValue 42 fills pvaOut
                                      // as a VT_I4 holding 42, while S_OK with a null returnValue
                                      // leaves pvaOut untouched.
                                      if ( result.Succeeded )
                                      {
                                          if ( pvaOut != IntPtr.Zero )
                                          {
                                              if ( returnValue != null )
                                              {
                                                  Marshal.GetNativeVariantForObject( returnValue,
                                                                                     pvaOut );
                                              }
                                          }
                                      }

                                      return result;
                                  }
                                  finally
                                  {
                                      // Runs even if the owner throws. Because inputValue is
                                      // passed by ref, the object released here is whatever the
                                      // owner left in the variable, which may differ from the one
                                      // read from pvaIn.
                                      SafeRelease( ref inputValue );
                                  }
                              } );
        }


        /// <summary>
        /// Reads the VARIANT at pVariant: interface pointers get a wrapper of their own,
        /// by-reference arrays yield null, and every other type is converted by the marshaller.
        /// </summary>
        private static Object GetVariantValue( IntPtr pVariant )
        {
            if ( pVariant == IntPtr.Zero )
            {
                return null;
            }

            // Copying the structure lets the type tag and the interface pointer be inspected
            // without converting the whole VARIANT first.
            Variant variant = Marshal.PtrToStructure<Variant>( pVariant );

            // An equality test, so only plain VT_UNKNOWN or VT_DISPATCH take this path; a VT_BYREF
            // combined with either falls through to the checks below.
            if ( ( variant.VariantType == VarEnum.VT_UNKNOWN ) || ( variant.VariantType == VarEnum.VT_DISPATCH ) )
            {
                IntPtr unknown = variant.TypeUnion.UnionTypes.IUnknown;

                // GetUniqueObjectForIUnknown creates a wrapper not shared with other callers, so
                // the ReleaseComObject in SafeRelease ends only this wrapper and not others in the
                // process for the same object. A null pointer yields null.
                return unknown == IntPtr.Zero ? null : Marshal.GetUniqueObjectForIUnknown( unknown );
            }

            // Both bits must be set; VT_BYREF|VT_ARRAY|VT_I4 (0x6003) matches and yields null,
            // while a plain VT_ARRAY|VT_I4 (0x2003) goes on to the general conversion.
            if ( ( variant.VariantType & ( VarEnum.VT_BYREF | VarEnum.VT_ARRAY ) ) == ( VarEnum.VT_BYREF | VarEnum.VT_ARRAY ) )
            {
                return null;
            }

            return Marshal.GetObjectForNativeVariant( pVariant );
        }


        /// <summary>
        /// Releases a COM wrapper or disposes an IDisposable, then sets the caller's variable to
        /// null so it is not used again. A null argument does nothing; any other object is only
        /// dropped from the variable.
        /// </summary>
        internal static void SafeRelease( ref Object obj )
        {
            if ( obj == null )
            {
                return;
            }

            if ( Marshal.IsComObject( obj ) )
            {
                // Decrements the wrapper's reference count; for a wrapper made by
                // GetUniqueObjectForIUnknown this lets go of the interface pointer it holds.
                Marshal.ReleaseComObject( obj );
            }
            else
            {
                if ( obj is IDisposable )
                {
                    ( (IDisposable)obj ).Dispose();
                }
            }

            obj = null;
        }


        #endregion


        #region IOleControlSite


        /// <summary>
        /// Works in two stages: an unmodified or Shift Tab key-down may move WPF focus out of the
        /// control, and any key-down is then offered to the owner as a WPF key. S_OK tells the
        /// control the key was handled, S_FALSE lets it process the key itself.
        /// </summary>
        HRESULT IOleControlSite.TranslateAccelerator( ref MSG rmsg, KEYMODIFIERS grfModifiers )
        {
            // A ref parameter cannot be captured by a lambda, so the message is copied into a
            // local first.
            MSG msg = rmsg;
            return this.Trace(
                              Interface.IOleControlSite,
                              "TranslateAccelerator".NlsNeutral(),
                                   () => String.Format( "msg: {0}, modifiers: {1}".NlsNeutral(), msg, grfModifiers ),
                              () => this.OwnerReference.Access(
                                                               HRESULT.S_FALSE,
                                                                    owner =>
                                                                    {
                                                                        WindowMessage message = (WindowMessage)msg.message;
                                                                        // For WM_KEYDOWN the wParam carries the virtual-key
                                                                        // code, so the cast gives the pressed key.
                                                                        VirtualKey vKey = (VirtualKey)(int)msg.wParam;

                                                                        if ( ( message == WindowMessage.WM_KEYDOWN )
                                                                          && ( vKey == VirtualKey.VK_TAB ) )
                                                                        {
                                                                            // Tab leaves the control only when UserMode is false
                                                                            // and the owner does not accept tabs; in every other
                                                                            // case Tab continues to the translation stage below
                                                                            // like any other key.
                                                                            if ( ( !owner.AmbientProperties.UserMode )
                                                                              && ( !owner.AcceptsTab ) )
                                                                            {
                                                                                // Shift+Tab moves focus to the previous element,
                                                                                // plain Tab to the next one; Alt and Ctrl are not
                                                                                // considered here.
                                                                                FocusNavigationDirection direction =
                                                                                    ( ( grfModifiers & KEYMODIFIERS.SHIFT ) != 0 )
                                                                                        ? FocusNavigationDirection.Previous
                                                                                        : FocusNavigationDirection.Next;
                                                                                // Invoke is synchronous at Send priority, so focus
                                                                                // has already moved when S_OK is returned; the
                                                                                // direction is passed as the callback's state
                                                                                // argument.
                                                                                owner.Dispatcher.Invoke(
                                                                                                        DispatcherPriority.Send,
                                                                                                             new SendOrPostCallback( owner.MoveFocusCallback ),
                                                                                                        direction );
                                                                                return HRESULT.S_OK;
                                                                            }
                                                                        }

                                                                        // Only WM_KEYDOWN is translated; key-up messages,
                                                                        // WM_CHAR and WM_SYSKEYDOWN skip this block and
                                                                        // return S_FALSE.
                                                                        if ( message == WindowMessage.WM_KEYDOWN )
                                                                        {
                                                                            // Modifiers come from grfModifiers, not from the
                                                                            // current keyboard state; Ctrl+Shift+C becomes Key.C
                                                                            // with ModifierKeys.Control | ModifierKeys.Shift.
                                                                            Key key = KeyInterop.KeyFromVirtualKey( (int)vKey );
                                                                            ModifierKeys modifierKeys =
                                                                                ModifierKeys.None;

                                                                            if ( ( grfModifiers & KEYMODIFIERS.ALT ) != 0 )
                                                                            {
                                                                                modifierKeys |= ModifierKeys.Alt;
                                                                            }

                                                                            if ( ( grfModifiers & KEYMODIFIERS.CTRL ) != 0 )
                                                                            {
                                                                                modifierKeys |= ModifierKeys.Control;
                                                                            }

                                                                            if ( ( grfModifiers & KEYMODIFIERS.SHIFT ) != 0 )
                                                                            {
                                                                                modifierKeys |= ModifierKeys.Shift;
                                                                            }

                                                                            if ( owner.TranslateInput( key, modifierKeys ) )
                                                                            {
                                                                                return HRESULT.S_OK;
                                                                            }
                                                                        }

                                                                        // Reached when the owner declined the key or the
                                                                        // message was not a key-down, leaving the control to
                                                                        // process it.
                                                                        return HRESULT.S_FALSE;
                                                                    } ) );
        }


        #endregion


        #region IServiceProvider


        /// <summary>
        /// Asks the owner for an object by service GUID and returns the interface requested by riid
        /// on that object; the owner never sees riid.
        /// </summary>
        HRESULT IServiceProvider.QueryService( ref Guid rservice, ref Guid riid, out IntPtr ppvObject )
        {
            // Ref parameters cannot be captured by the lambda below, so both GUIDs are copied into
            // locals.
            Guid service = rservice;
            Guid iid = riid;
            return this.Trace(
                              Interface.IServiceProvider,
                              "QueryService".NlsNeutral(),
                                   () => String.Format( "iid: {0}, service: {1}".NlsNeutral(), Diagnostic.GetInterfaceName( iid ), Diagnostic.GetInterfaceName( service ) ),
                              out ppvObject,
                              ( out IntPtr pInterface ) =>
                              {
                                  // Cleared first so every failure path below returns a zero
                                  // pointer.
                                  pInterface = IntPtr.Zero;

                                  // Access is given null as the fallback, so a null here covers
                                  // both the owner offering no service and the owner callback not
                                  // producing one.
                                  Object serviceObject =
                                      this.OwnerReference.Access( null,
                                                                       owner => owner.QueryService( service ) );


                                  HRESULT result;
                                  if ( serviceObject == null )
                                  {
                                      result = HRESULT.E_NOINTERFACE;
                                  }
                                  else
                                  {
                                      // GetIUnknownForObject returns a pointer with a reference
                                      // added for this method, which must be released once the
                                      // interface has been obtained from it.
                                      IntPtr serviceUnknown = Marshal.GetIUnknownForObject( serviceObject );

                                      if ( serviceUnknown == IntPtr.Zero )
                                      {
                                          result = HRESULT.E_NOINTERFACE;
                                      }
                                      else
                                      {
                                          if ( iid == RENVETIX.ElsaTia.Com.NativeMethods.IID_IUnknown )
                                          {
                                              result = HRESULT.S_OK;
                                          }
                                          else
                                          {
                                              // QueryInterface adds its own reference to
                                              // pInterface for the caller to own; the temporary
                                              // IUnknown is released in finally even when the
                                              // query fails, and a failed query's HRESULT is
                                              // returned as is.
                                              try
                                              {
                                                  result = (HRESULT)Marshal.QueryInterface( serviceUnknown,
                                                                                            ref iid,
                                                                                                 out pInterface );
                                              }
                                              finally
                                              {
                                                  Marshal.Release( serviceUnknown );
                                              }
                                          }
                                      }
                                  }

                                  return result;
                              } );
        }


        #endregion


        #region IZoomEvents


        /// <summary>
        /// Forwards the new zoom percentage to the owner and returns S_OK whether or not the owner
        /// callback ran.
        /// </summary>
        HRESULT IZoomEvents.OnZoomPercentChanged( Int32 ulZoomPercent )
        {
            return this.Trace(
                              Interface.IZoomEvents,
                              "OnZoomPercentChanged".NlsNeutral(), () => String.Format( "zoomPercent: {0}".NlsNeutral(), ulZoomPercent ),
                              () =>
                              {
                                  this.OwnerReference.Access( owner => owner.OnZoomPercentChanged( ulZoomPercent ) );
                                  return HRESULT.S_OK;
                              } );
        }


        #endregion


        #region IDocHostShowUI


        /// <summary>
        /// Declines with E_NOTIMPL and a zero result, so the host shows no message box of its own
        /// and leaves handling the message to the document.
        /// </summary>
        HRESULT IDocHostShowUI.ShowMessage( IntPtr hwnd,
                                           String lpstrText,
                                           String lpstrCaption,
                                           Int32 dwType,
                                           String lpstrHelpFile,
                                           Int32 dwHelpContext,
                                           out Int32 plResult )
        {
            return this.Trace(
                              Interface.IDocHostShowUI,
                              "ShowMessage".NlsNeutral(),
                                   () => String.Format( "text: {0}, caption: {1}, type: {2}, helpFile: {3}, helpContext: {4}".NlsNeutral(), lpstrText, lpstrCaption, dwType, lpstrHelpFile, dwHelpContext ),
                              out plResult,
                              ( out Int32 result ) =>
                              {
                                  result = 0;
                                  return HRESULT.E_NOTIMPL;
                              } );
        }

        /// <summary>
        /// Declines with E_NOTIMPL and no hit object, so the host shows no help of its own.
        /// </summary>
        HRESULT IDocHostShowUI.ShowHelp( IntPtr hwnd,
                                        String pszHelpFile,
                                        Int32 uCommand,
                                        Int32 dwData,
                                        RefPOINT ptMouse,
                                        out IDispatch pDispatchObjectHit )
        {
            return this.Trace(
                              Interface.IDocHostShowUI,
                              "ShowHelp".NlsNeutral(),
                                   () => String.Format( "helpFile: {0}, command: {1}, data: {2}, mouse: {3}".NlsNeutral(), pszHelpFile, uCommand, dwData, ptMouse ),
                              out pDispatchObjectHit,
                              ( out IDispatch objectHit ) =>
                              {
                                  objectHit = null;
                                  return HRESULT.E_NOTIMPL;
                              } );
        }


        #endregion


        #region IDocHostUIHandler2


        /// <summary>
        /// These IDocHostUIHandler2 members forward to the explicit IDocHostUIHandler
        /// implementations below, so both interfaces give the same answers and the trace entries
        /// appear under the IDocHostUIHandler tag.
        /// </summary>
        HRESULT IDocHostUIHandler2.ShowContextMenu( CONTEXT_MENU dwID, RefPOINT pt, Object pcmdtReserved, Object pdispReserved )
        {
            return ( (IDocHostUIHandler)this ).ShowContextMenu( dwID, pt, pcmdtReserved, pdispReserved );
        }

        HRESULT IDocHostUIHandler2.GetHostInfo( DOCHOSTUIINFO info )
        {
            return ( (IDocHostUIHandler)this ).GetHostInfo( info );
        }

        HRESULT IDocHostUIHandler2.ShowUI( DOCHOSTUITYPE dwID,
                                          IOleInPlaceActiveObject activeObject,
                                          IOleCommandTarget commandTarget,
                                          IOleInPlaceFrame frame,
                                          IOleInPlaceUIWindow doc )
        {
            return ( (IDocHostUIHandler)this ).ShowUI( dwID, activeObject, commandTarget, frame, doc );
        }

        HRESULT IDocHostUIHandler2.HideUI()
        {
            return ( (IDocHostUIHandler)this ).HideUI();
        }

        HRESULT IDocHostUIHandler2.UpdateUI()
        {
            return ( (IDocHostUIHandler)this ).UpdateUI();
        }

        HRESULT IDocHostUIHandler2.EnableModeless( Boolean fEnable )
        {
            return ( (IDocHostUIHandler)this ).EnableModeless( fEnable );
        }

        HRESULT IDocHostUIHandler2.OnDocWindowActivate( Boolean fActivate )
        {
            return ( (IDocHostUIHandler)this ).OnDocWindowActivate( fActivate );
        }

        HRESULT IDocHostUIHandler2.OnFrameWindowActivate( Boolean fActivate )
        {
            return ( (IDocHostUIHandler)this ).OnFrameWindowActivate( fActivate );
        }

        HRESULT IDocHostUIHandler2.ResizeBorder( COMRECT rect, IOleInPlaceUIWindow doc, Boolean fFrameWindow )
        {
            return ( (IDocHostUIHandler)this ).ResizeBorder( rect, doc, fFrameWindow );
        }

        HRESULT IDocHostUIHandler2.TranslateAccelerator( ref MSG msg, ref Guid group, Int32 nCmdID )
        {
            return ( (IDocHostUIHandler)this ).TranslateAccelerator( ref msg, ref group, nCmdID );
        }

        HRESULT IDocHostUIHandler2.GetOptionKeyPath( String[] pbstrKey, Int32 dw )
        {
            return ( (IDocHostUIHandler)this ).GetOptionKeyPath( pbstrKey, dw );
        }

        HRESULT IDocHostUIHandler2.GetDropTarget( IOleDropTarget pDropTarget, out IOleDropTarget ppDropTarget )
        {
            return ( (IDocHostUIHandler)this ).GetDropTarget( pDropTarget, out ppDropTarget );
        }

        HRESULT IDocHostUIHandler2.GetExternal( out IDispatch ppDispatch )
        {
            return ( (IDocHostUIHandler)this ).GetExternal( out ppDispatch );
        }

        HRESULT IDocHostUIHandler2.TranslateUrl( Int32 dwTranslate, String strURLIn, out String pstrURLOut )
        {
            return ( (IDocHostUIHandler)this ).TranslateUrl( dwTranslate, strURLIn, out pstrURLOut );
        }

        HRESULT IDocHostUIHandler2.FilterDataObject( IDataObject pDO, out IDataObject ppDORet )
        {
            return ( (IDocHostUIHandler)this ).FilterDataObject( pDO, out ppDORet );
        }

        /// <summary>
        /// The one member specific to IDocHostUIHandler2; it returns E_NOTIMPL with a null key, so
        /// no override registry path is supplied.
        /// </summary>
        HRESULT IDocHostUIHandler2.GetOverrideKeyPath( out String pchKey, Int32 dw )
        {
            return this.Trace(
                              Interface.IDocHostUIHandler2,
                              "GetOptionKeyPath".NlsNeutral(),
                              null,
                              out pchKey,
                              ( out String key ) =>
                              {
                                  key = null;
                                  return HRESULT.E_NOTIMPL;
                              } );
        }


        #endregion


        #region IDocHostUIHandler


        /// <summary>
        /// Returning S_OK tells the document the host has shown the context menu itself; since
        /// nothing is displayed here, no context menu appears at all.
        /// </summary>
        HRESULT IDocHostUIHandler.ShowContextMenu( CONTEXT_MENU id, RefPOINT point, Object pcmdtReserved, Object pdispReserved )
        {
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "ShowContextMenu".NlsNeutral(),
                                   () => String.Format( "id: {0}, point: {1}".NlsNeutral(), id, point ),
                              () =>
                              {
                                  return HRESULT.S_OK;
                              } );
        }

        /// <summary>
        /// Fills the DOCHOSTUIINFO the document passes in: default double-click handling and
        /// ATLAS_DEFAULTS flags, plus SCROLL_NO when the owner hides scroll bars.
        /// </summary>
        HRESULT IDocHostUIHandler.GetHostInfo( DOCHOSTUIINFO info )
        {
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "GetHostInfo".NlsNeutral(),
                              null,
                              () =>
                              {
                                  info.dwDoubleClick = DOCHOSTUIDBLCLICK.DEFAULT;
                                  info.dwFlags = DOCHOSTUIFLAG.ATLAS_DEFAULTS;

                                  // When ShowScrollBars is false the flags end up as
                                  // ATLAS_DEFAULTS | SCROLL_NO; if the owner callback does not
                                  // run, the defaults set above stay as they are.
                                  this.OwnerReference.Access(
                                                             owner =>
                                                             {
                                                                 if ( !owner.ShowScrollBars )
                                                                 {
                                                                     info.dwFlags |= DOCHOSTUIFLAG.SCROLL_NO;
                                                                 }
                                                             } );

                                  return HRESULT.S_OK;
                              } );
        }

        /// <summary>
        /// Declines; no modeless dialogs are enabled or disabled by the host.
        /// </summary>
        HRESULT IDocHostUIHandler.EnableModeless( Boolean enable )
        {
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "EnableModeless".NlsNeutral(), () => String.Format( "enable: {0}".NlsNeutral(), enable ),
                              () => HRESULT.E_NOTIMPL );
        }

        /// <summary>
        /// S_FALSE tells the document the host did not show its own menus or toolbars, so the
        /// document keeps its own UI.
        /// </summary>
        HRESULT IDocHostUIHandler.ShowUI( DOCHOSTUITYPE id,
                                         IOleInPlaceActiveObject activeObject,
                                         IOleCommandTarget commandTarget,
                                         IOleInPlaceFrame frame,
                                         IOleInPlaceUIWindow doc )
        {
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "ShowUI".NlsNeutral(), () => String.Format( "id: {0}".NlsNeutral(), id ),
                              () => HRESULT.S_FALSE );
        }

        /// <summary>
        /// Declines; there is no host UI to hide.
        /// </summary>
        HRESULT IDocHostUIHandler.HideUI()
        {
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "HideUI".NlsNeutral(),
                              null,
                              () => HRESULT.E_NOTIMPL );
        }

        /// <summary>
        /// Tells the owner the document's UI state changed and returns S_OK whether or not the
        /// callback ran.
        /// </summary>
        HRESULT IDocHostUIHandler.UpdateUI()
        {
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "UpdateUI".NlsNeutral(),
                              null,
                              () =>
                              {
                                  this.OwnerReference.Access( owner => owner.OnUpdateUI() );
                                  return HRESULT.S_OK;
                              } );
        }

        /// <summary>
        /// Declines; activation changes of the document window only appear in the trace.
        /// </summary>
        HRESULT IDocHostUIHandler.OnDocWindowActivate( Boolean activate )
        {
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "OnDocWindowActivate".NlsNeutral(), () => String.Format( "active: {0}".NlsNeutral(), activate ),
                              () => HRESULT.E_NOTIMPL );
        }

        /// <summary>
        /// Declines; activation changes of the frame window only appear in the trace.
        /// </summary>
        HRESULT IDocHostUIHandler.OnFrameWindowActivate( Boolean activate )
        {
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "OnFrameWindowActivate".NlsNeutral(), () => String.Format( "active: {0}".NlsNeutral(), activate ),
                              () => HRESULT.E_NOTIMPL );
        }

        /// <summary>
        /// Declines; the host reserves no border space, and the rectangle only appears in the
        /// trace.
        /// </summary>
        HRESULT IDocHostUIHandler.ResizeBorder( COMRECT rect, IOleInPlaceUIWindow doc, Boolean frameWindow )
        {
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "ResizeBorder".NlsNeutral(), () => String.Format( "rect: {0}, frameWindow: {1}".NlsNeutral(), rect, frameWindow ),
                              () => HRESULT.E_NOTIMPL );
        }

        /// <summary>
        /// Declines and leaves pbstrKey unchanged; the array is only joined into the trace text
        /// when that text is built.
        /// </summary>
        HRESULT IDocHostUIHandler.GetOptionKeyPath( String[] pbstrKey, Int32 dw )
        {
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "GetOptionKeyPath".NlsNeutral(), () => String.Format( "key: {0}".NlsNeutral(), String.Join( ", ".NlsNeutral(), pbstrKey ) ),
                              () => HRESULT.E_NOTIMPL );
        }

        /// <summary>
        /// Returns no replacement drop target, so the document keeps the drop target it offered.
        /// </summary>
        HRESULT IDocHostUIHandler.GetDropTarget( IOleDropTarget dropTarget, out IOleDropTarget pdropTargetOut )
        {
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "GetDropTarget".NlsNeutral(),
                              null,
                              out pdropTargetOut,
                              ( out IOleDropTarget dropTargetOut ) =>
                              {
                                  dropTargetOut = null;
                                  return HRESULT.E_NOTIMPL;
                              } );
        }

        /// <summary>
        /// Returns S_FALSE with a null dispatch, so no host object is exposed to the document's
        /// scripts as the external object.
        /// </summary>
        HRESULT IDocHostUIHandler.GetExternal( out IDispatch pdispatch )
        {
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "GetExternal".NlsNeutral(),
                              null,
                              out pdispatch,
                              ( out IDispatch dispatch ) =>
                              {
                                  dispatch = null;
                                  return HRESULT.S_FALSE;
                              } );
        }

        /// <summary>
        /// Both ref parameters are copied for the trace lambda; S_FALSE leaves every key to the
        /// document, unlike the IOleControlSite path above, which can consume Tab and owner-handled
        /// keys.
        /// </summary>
        HRESULT IDocHostUIHandler.TranslateAccelerator( ref MSG msg, ref Guid group, Int32 cmdID )
        {
            MSG tmpmsg = msg;
            Guid tmpgroup = group;
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "TranslateAccelerator".NlsNeutral(),
                                   () => String.Format( "msg: {0}, cmd: {1}".NlsNeutral(), tmpmsg, Diagnostic.GetCommandName( tmpgroup, cmdID ) ),
                              () => HRESULT.S_FALSE );
        }

        /// <summary>
        /// Declines with a null output, so the document navigates to the URL unchanged.
        /// </summary>
        HRESULT IDocHostUIHandler.TranslateUrl( Int32 translate, String strUrlIn, out String pstrUrlOut )
        {
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "TranslateUrl".NlsNeutral(), () => String.Format( "urlIn: {0}".NlsNeutral(), strUrlIn ),
                              out pstrUrlOut,
                              ( out String strUrlOut ) =>
                              {
                                  strUrlOut = null;
                                  return HRESULT.E_NOTIMPL;
                              } );
        }

        /// <summary>
        /// Lets the owner replace or keep the data object used for clipboard and drag operations;
        /// E_FAIL is the fallback result given to Access.
        /// </summary>
        HRESULT IDocHostUIHandler.FilterDataObject( IDataObject dataObject, out IDataObject pdoRet )
        {
            return this.Trace(
                              Interface.IDocHostUIHandler,
                              "FilterDataObject".NlsNeutral(),
                              null,
                              out pdoRet,
                              ( out IDataObject doRet ) =>
                              {
                                  // The lambda's own out parameter cannot be captured by the
                                  // nested owner lambda, so the owner writes into this local,
                                  // which is then copied out.
                                  IDataObject retRef = null;

                                  HRESULT result = this.OwnerReference.Access(
                                                                              HRESULT.E_FAIL,
                                                                                   owner => owner.FilterDataObject(
                                                                                                                   dataObject,
                                                                                                                   out retRef ) );
                                  doRet = retRef;

                                  return result;
                              } );
        }


        #endregion


        #region IOleInPlaceSiteWindowless

        /// <summary>
        /// The windowless interface repeats the IOleInPlaceSiteEx members, so each one forwards
        /// there and from there to IOleInPlaceSite.
        /// </summary>
        HRESULT IOleInPlaceSiteWindowless.GetWindow( out IntPtr hwnd )
        {
            return ( (IOleInPlaceSiteEx)this ).GetWindow( out hwnd );
        }

        HRESULT IOleInPlaceSiteWindowless.ContextSensitiveHelp( Boolean fEnterMode )
        {
            return ( (IOleInPlaceSiteEx)this ).ContextSensitiveHelp( fEnterMode );
        }

        HRESULT IOleInPlaceSiteWindowless.CanInPlaceActivate()
        {
            return ( (IOleInPlaceSiteEx)this ).CanInPlaceActivate();
        }

        HRESULT IOleInPlaceSiteWindowless.OnInPlaceActivate()
        {
            return ( (IOleInPlaceSiteEx)this ).OnInPlaceActivate();
        }

        HRESULT IOleInPlaceSiteWindowless.OnUIActivate()
        {
            return ( (IOleInPlaceSiteEx)this ).OnUIActivate();
        }

        HRESULT IOleInPlaceSiteWindowless.GetWindowContext( out IOleInPlaceFrame ppFrame,
                                                           out IOleInPlaceUIWindow ppDoc,
                                                           COMRECT lprcPosRect,
                                                           COMRECT lprcClipRect,
                                                           OLEINPLACEFRAMEINFO lpFrameInfo )
        {
            return ( (IOleInPlaceSiteEx)this ).GetWindowContext( out ppFrame, out ppDoc, lprcPosRect, lprcClipRect, lpFrameInfo );
        }

        HRESULT IOleInPlaceSiteWindowless.Scroll( RefSIZE scrollExtant )
        {
            return ( (IOleInPlaceSiteEx)this ).Scroll( scrollExtant );
        }

        HRESULT IOleInPlaceSiteWindowless.OnUIDeactivate( Boolean fUndoable )
        {
            return ( (IOleInPlaceSiteEx)this ).OnUIDeactivate( fUndoable );
        }

        HRESULT IOleInPlaceSiteWindowless.OnInPlaceDeactivate()
        {
            return ( (IOleInPlaceSiteEx)this ).OnInPlaceDeactivate();
        }

        HRESULT IOleInPlaceSiteWindowless.DiscardUndoState()
        {
            return ( (IOleInPlaceSiteEx)this ).DiscardUndoState();
        }

        HRESULT IOleInPlaceSiteWindowless.DeactivateAndUndo()
        {
            return ( (IOleInPlaceSiteEx)this ).DeactivateAndUndo();
        }

        HRESULT IOleInPlaceSiteWindowless.OnPosRectChange( COMRECT lprcPosRect )
        {
            return ( (IOleInPlaceSiteEx)this ).OnPosRectChange( lprcPosRect );
        }

        HRESULT IOleInPlaceSiteWindowless.OnInPlaceActivateEx( out Boolean pfNoRedraw, ACTIVATEFLAGS dwFlags )
        {
            return ( (IOleInPlaceSiteEx)this ).OnInPlaceActivateEx( out pfNoRedraw, dwFlags );
        }

        HRESULT IOleInPlaceSiteWindowless.OnInPlaceDeactivateEx( Boolean fNoRedraw )
        {
            return ( (IOleInPlaceSiteEx)this ).OnInPlaceDeactivateEx( fNoRedraw );
        }

        HRESULT IOleInPlaceSiteWindowless.RequestUIActivate()
        {
            return ( (IOleInPlaceSiteEx)this ).RequestUIActivate();
        }

        /// <summary>
        /// Allows the control to activate without a window of its own.
        /// </summary>
        HRESULT IOleInPlaceSiteWindowless.CanWindowlessActivate()
        {
            return HRESULT.S_OK;
        }

        /// <summary>
        /// S_FALSE reports that the control does not hold the mouse capture.
        /// </summary>
        HRESULT IOleInPlaceSiteWindowless.GetCapture()
        {
            return HRESULT.S_FALSE;
        }

        /// <summary>
        /// Capture requests are declined.
        /// </summary>
        HRESULT IOleInPlaceSiteWindowless.SetCapture( Boolean fCapture )
        {
            return HRESULT.E_NOTIMPL;
        }

        /// <summary>
        /// S_FALSE reports that the control does not hold the keyboard focus.
        /// </summary>
        HRESULT IOleInPlaceSiteWindowless.GetFocus()
        {
            return HRESULT.S_FALSE;
        }

        /// <summary>
        /// Focus requests are declined.
        /// </summary>
        HRESULT IOleInPlaceSiteWindowless.SetFocus( Boolean fFocus )
        {
            return HRESULT.E_NOTIMPL;
        }


        /// <summary>
        /// The handle is cleared before declining so the caller never reads an uninitialized device
        /// context.
        /// </summary>
        HRESULT IOleInPlaceSiteWindowless.GetDC( RECT pRect, Int32 grfFlags, out IntPtr phDC )
        {
            phDC = IntPtr.Zero;
            return HRESULT.E_NOTIMPL;
        }

        /// <summary>
        /// Declines the drawing and region requests below in the same way.
        /// </summary>
        HRESULT IOleInPlaceSiteWindowless.ReleaseDC( IntPtr hDC )
        {
            return HRESULT.E_NOTIMPL;
        }

        HRESULT IOleInPlaceSiteWindowless.InvalidateRect( RECT pRect, Boolean fErase )
        {
            return HRESULT.E_NOTIMPL;
        }

        HRESULT IOleInPlaceSiteWindowless.InvalidateRgn( IntPtr hRGN, Boolean fErase )
        {
            return HRESULT.E_NOTIMPL;
        }

        HRESULT IOleInPlaceSiteWindowless.ScrollRect( Int32 dx, Int32 dy, RECT pRectScroll, RECT pRectClip )
        {
            return HRESULT.E_NOTIMPL;
        }

        HRESULT IOleInPlaceSiteWindowless.AdjustRect( ref RECT prc )
        {
            return HRESULT.E_NOTIMPL;
        }

        /// <summary>
        /// Declines default window processing and returns a zero result value.
        /// </summary>
        HRESULT IOleInPlaceSiteWindowless.OnDefWindowMessage( Int32 msg, IntPtr wParam, IntPtr lParam, out IntPtr plResult )
        {
            plResult = IntPtr.Zero;
            return HRESULT.E_NOTIMPL;
        }


        #endregion

        #region IOleInPlaceSiteEx


        /// <summary>
        /// The members that IOleInPlaceSiteEx shares with IOleInPlaceSite forward to the
        /// IOleInPlaceSite implementation inherited from ActiveXSite.
        /// </summary>
        HRESULT IOleInPlaceSiteEx.GetWindow( out IntPtr hwnd )
        {
            return ( (IOleInPlaceSite)this ).GetWindow( out hwnd );
        }

        HRESULT IOleInPlaceSiteEx.ContextSensitiveHelp( Boolean fEnterMode )
        {
            return ( (IOleInPlaceSite)this ).ContextSensitiveHelp( fEnterMode );
        }

        HRESULT IOleInPlaceSiteEx.CanInPlaceActivate()
        {
            return ( (IOleInPlaceSite)this ).CanInPlaceActivate();
        }

        HRESULT IOleInPlaceSiteEx.OnInPlaceActivate()
        {
            return ( (IOleInPlaceSite)this ).OnInPlaceActivate();
        }

        HRESULT IOleInPlaceSiteEx.OnUIActivate()
        {
            return ( (IOleInPlaceSite)this ).OnUIActivate();
        }

        HRESULT IOleInPlaceSiteEx.GetWindowContext( out IOleInPlaceFrame ppFrame,
                                                   out IOleInPlaceUIWindow ppDoc,
                                                   COMRECT lprcPosRect,
                                                   COMRECT lprcClipRect,
                                                   OLEINPLACEFRAMEINFO lpFrameInfo )
        {
            return ( (IOleInPlaceSite)this ).GetWindowContext( out ppFrame, out ppDoc, lprcPosRect, lprcClipRect, lpFrameInfo );
        }

        HRESULT IOleInPlaceSiteEx.Scroll( RefSIZE scrollExtant )
        {
            return ( (IOleInPlaceSite)this ).Scroll( scrollExtant );
        }

        HRESULT IOleInPlaceSiteEx.OnUIDeactivate( Boolean fUndoable )
        {
            return ( (IOleInPlaceSite)this ).OnUIDeactivate( fUndoable );
        }

        HRESULT IOleInPlaceSiteEx.OnInPlaceDeactivate()
        {
            return ( (IOleInPlaceSite)this ).OnInPlaceDeactivate();
        }

        HRESULT IOleInPlaceSiteEx.DiscardUndoState()
        {
            return ( (IOleInPlaceSite)this ).DiscardUndoState();
        }

        HRESULT IOleInPlaceSiteEx.DeactivateAndUndo()
        {
            return ( (IOleInPlaceSite)this ).DeactivateAndUndo();
        }

        HRESULT IOleInPlaceSiteEx.OnPosRectChange( COMRECT lprcPosRect )
        {
            return ( (IOleInPlaceSite)this ).OnPosRectChange( lprcPosRect );
        }

        /// <summary>
        /// Reports that a redraw is needed and runs the ordinary in-place activation; the
        /// activation flags only appear in the trace.
        /// </summary>
        HRESULT IOleInPlaceSiteEx.OnInPlaceActivateEx( out Boolean pfNoRedraw, ACTIVATEFLAGS dwFlags )
        {
            return this.Trace(
                              Interface.IOleInPlaceSiteEx,
                              "OnInPlaceActivateEx".NlsNeutral(), () => String.Format( "flags: {0}".NlsNeutral(), dwFlags ),
                              out pfNoRedraw,
                              ( out Boolean noRedraw ) =>
                              {
                                  noRedraw = false;
                                  return ( (IOleInPlaceSite)this ).OnInPlaceActivate();
                              } );
        }

        /// <summary>
        /// Runs the ordinary in-place deactivation; fNoRedraw only appears in the trace.
        /// </summary>
        HRESULT IOleInPlaceSiteEx.OnInPlaceDeactivateEx( Boolean fNoRedraw )
        {
            return this.Trace(
                              Interface.IOleInPlaceSiteEx,
                              "OnInPlaceDeactivateEx".NlsNeutral(), () => String.Format( "noRedraw: {0}".NlsNeutral(), fNoRedraw ),
                              () => ( (IOleInPlaceSite)this ).OnInPlaceDeactivate() );
        }

        /// <summary>
        /// Always permits UI activation without asking the owner.
        /// </summary>
        HRESULT IOleInPlaceSiteEx.RequestUIActivate()
        {
            return this.Trace(
                              Interface.IOleInPlaceSiteEx,
                              "RequestUIActivate".NlsNeutral(),
                              null,
                              () => HRESULT.S_OK );
        }


        #endregion



        /// <summary>
        /// Maps an interface IID to the managed interface type implemented here, checked in order
        /// with the first match returned; any IID not listed is answered by the base class.
        /// </summary>
        protected override Type GetInterfaceType( Guid iid )
        {
            if ( iid == typeof( IDocHostShowUI ).GUID )
            {
                return typeof( IDocHostShowUI );
            }

            if ( iid == typeof( IDocHostUIHandler ).GUID )
            {
                return typeof( IDocHostUIHandler );
            }

            if ( iid == typeof( IDocHostUIHandler2 ).GUID )
            {
                return typeof( IDocHostUIHandler2 );
            }

            if ( iid == typeof( IOleCommandTarget ).GUID )
            {
                return typeof( IOleCommandTarget );
            }

            if ( iid == typeof( IOleInPlaceSiteEx ).GUID )
            {
                return typeof( IOleInPlaceSiteEx );
            }

            if ( iid == typeof( IOleInPlaceSiteWindowless ).GUID )
            {
                return typeof( IOleInPlaceSiteWindowless );
            }

            if ( iid == typeof( System.IServiceProvider ).GUID )
            {
                return typeof( System.IServiceProvider );
            }

            if ( iid == typeof( IZoomEvents ).GUID )
            {
                return typeof( IZoomEvents );
            }

            return base.GetInterfaceType( iid );
        }
    }
}

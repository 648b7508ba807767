/*
 * Implements the host-side site that an ActiveX control calls back into: ambient-property
 * IDispatch, in-place site, client site, window, advise sink, property notify sink, control site
 * and container. Each callback passes its body to the inherited Trace helper, together with an
 * interface tag, a method name and an optional argument formatter. Real work is handed to an
 * IActiveXSiteOwner reached through a weak reference, and when that owner is gone a fallback value
 * is returned. GetInterfaceType lists the interface IDs this site answers for. StartSiteEvents and
 * StopSiteEvents share DocumentConnectionPoint to advise and unadvise the site as the control's
 * IPropertyNotifySink.
 */
#region Using Directives

using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using NativeCom = RENVETIX.ElsaTia.Com.Com;
using NativeOle = RENVETIX.ElsaTia.Com.Ole;
using HRESULT = RENVETIX.ElsaTia.Com.HRESULT;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics;
using RENVETIX.ElsaTia.Common;
using System.Diagnostics;

#endregion Using Directives

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals
{
	/// <summary>
	/// Represents a site for an ActiveX control
	/// </summary>
	/// <description>
	/// The ActiveXSite class is the essential bridge between an instance of an <see cref="ActiveXInterface"/> hosted control
	/// and its ActiveXSite.
	/// The ActiveXSite class implements the required OLE/Com interfaces containing the callbacks that the ActiveX control
	/// uses inform its host about various states and events concerning that control. The ActiveXSite is owned by
	/// <see cref="IActiveXSiteOwner"/> which normally is the <see cref="ActiveXHost"/> class.
	/// 
	/// The ActiveXSite class as implementation detail directly does not interface with the element. It hands off all <see cref="ActiveXControl"/> 
	/// and element related work to the site owner <see cref="IActiveXSiteOwner"/> (see the respective overrides).
	/// <seealso cref="ActiveXHost"/> <seealso cref="ActiveXControl"/> <seealso cref="ActiveXControl"/>    
	/// </description>
	internal class ActiveXSite : ActiveXInterface,
		NativeCom.IDispatch,
		NativeOle.IOleInPlaceSite,
		NativeOle.IOleWindow,
		NativeOle.IOleClientSite,
		System.Runtime.InteropServices.ComTypes.IAdviseSink,
		NativeCom.IPropertyNotifySink,
		NativeOle.IParseDisplayName,
		NativeOle.IOleControlSite,
		NativeOle.IOleContainer
	{
		/// <summary>
		/// A weak reference to the optional host
		/// </summary>
		/// <remarks>The way the site is shared between host and ActiveXOleAxControlHost introduces circular references, thus we need both to be non pinning.</remarks>
		private readonly System.WeakReference<IActiveXSiteOwner> OwnerReference;

		#region Interfaces

		#region COM

		#region IDispatch

		/// <summary>
		/// Reports zero type infos, so the control is told no type information exists; GetTypeInfo
		/// below matches this by answering E_NOTIMPL with a null ITypeInfo.
		/// </summary>
		HRESULT NativeCom.IDispatch.GetTypeInfoCount(out int pctinfo)
		{
			return Trace(Diagnostics.Interface.IDispatch, "GetTypeInfoCount", null, out pctinfo, (out int ctinfo) =>
			{
				ctinfo = 0;
				return HRESULT.S_OK;
			});
		}

		HRESULT NativeCom.IDispatch.GetTypeInfo(int iTInfo, int lcid, out System.Runtime.InteropServices.ComTypes.ITypeInfo pinfo)
		{
			return Trace(Diagnostics.Interface.IDispatch, "GetTypeInfo", null, out pinfo, (out System.Runtime.InteropServices.ComTypes.ITypeInfo info) =>
			{
				info = null;
				return HRESULT.E_NOTIMPL;
			});
		}

		/// <summary>
		/// Every name lookup fails with DISP_E_UNKNOWNNAME, so ambient properties can only be
		/// reached by dispatch ID through Invoke; the names are joined only for the trace text.
		/// </summary>
		HRESULT NativeCom.IDispatch.GetIDsOfNames(ref Guid riid, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeParamIndex = 1)] string[] rgszNames, int cNames, int lcid, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 1)] int[] rgDispId)
		{
			return Trace(Diagnostics.Interface.IDispatch, "GetIDsOfNames", delegate { return string.Format("names: {0}", string.Join(", ", rgszNames)); }, () => HRESULT.DISP_E_UNKNOWNNAME);
		}

		HRESULT NativeCom.IDispatch.Invoke(int dispIdMember, ref Guid riid, int lcid, NativeCom.DISPATCH flags, System.IntPtr pDispParams, 
			System.IntPtr pVarResult, System.IntPtr pExcepInfo, System.IntPtr puArgErr)
		{
			return Trace(Diagnostics.Interface.IDispatch, "Invoke", delegate { return string.Format("dispId: {0}, flags: {1}", Diagnostic.GetDispIdName(dispIdMember), flags); }, delegate
			{
				// Only a plain property get is served: flags of METHOD, PROPERTYPUT, or
				// PROPERTYGET combined with METHOD all differ from PROPERTYGET and answer
				// DISP_E_MEMBERNOTFOUND.
				if (flags != NativeCom.DISPATCH.PROPERTYGET) return HRESULT.DISP_E_MEMBERNOTFOUND;
				// The value is written through pVarResult, so a null pointer is rejected before
				// the owner is consulted.
				if (pVarResult == System.IntPtr.Zero) return HRESULT.E_POINTER;
				// The owner's AmbientProperties resolves the dispatch ID, writes the VARIANT at
				// pVarResult and receives this site's Trace; E_FAIL is the fallback passed to
				// Access.
				return OwnerReference.Access(HRESULT.E_FAIL, owner => owner.AmbientProperties.GetValue(dispIdMember, pVarResult, this.Trace));
			});
		}

		#endregion IDispatch

		#region IOleInPlaceSite

		/// <summary>
		/// Hands out the owner's ParentHandle through GetParentWindowHandle, which answers E_FAIL
		/// when that handle is zero.
		/// </summary>
		HRESULT NativeOle.IOleInPlaceSite.GetWindow(out System.IntPtr phwnd)
		{
			return Trace(Diagnostics.Interface.IOleInPlaceSite, "GetWindow", null, out phwnd, GetParentWindowHandle);
		}
	
		HRESULT NativeOle.IOleInPlaceSite.ContextSensitiveHelp(bool enterMode)
		{
			return Trace(Diagnostics.Interface.IOleInPlaceSite, "ContextSensitiveHelp", delegate { return string.Format("enterMode: {0}", enterMode); }, () => HRESULT.E_NOTIMPL);
		}

		/// <summary>
		/// In-place activation is always permitted; whether it takes hold is decided in
		/// OnInPlaceActivate.
		/// </summary>
		HRESULT NativeOle.IOleInPlaceSite.CanInPlaceActivate()
		{
			return Trace(Diagnostics.Interface.IOleInPlaceSite, "CanInPlaceActivate", null, () => HRESULT.S_OK);
		}

		HRESULT NativeOle.IOleInPlaceSite.OnInPlaceActivate()
		{
			// The result depends on the owner's state after it has been notified, see
			// ActivateInPlace.
			return Trace(Diagnostics.Interface.IOleInPlaceSite, "OnInPlaceActivate", null, ActivateInPlace);
		}

		HRESULT NativeOle.IOleInPlaceSite.OnUIActivate()
		{
			return Trace(Diagnostics.Interface.IOleInPlaceSite, "OnUIActivate", null, ActivateUI);
		}

		HRESULT NativeOle.IOleInPlaceSite.GetWindowContext(out NativeOle.IOleInPlaceFrame pframe, out NativeOle.IOleInPlaceUIWindow pdoc, NativeOle.COMRECT lprcPosRect, NativeOle.COMRECT lprcClipRect, NativeOle.OLEINPLACEFRAMEINFO frameInfo)
		{
			// The document window is always null, so only the owner's ActiveXWindow is offered as
			// the in-place frame.
			return Trace(Diagnostics.Interface.IOleInPlaceSite, "GetWindowContext", null, out pframe, out pdoc, delegate (out NativeOle.IOleInPlaceFrame frame, out NativeOle.IOleInPlaceUIWindow doc)
			{
				doc = null;
				// Out parameters cannot be captured by a lambda in C#, so the frame is collected
				// in this local and assigned after Access returns.
				NativeOle.IOleInPlaceFrame frameRef = null;
				//default rects
				OwnerReference.Access(owner =>
				{
					frameRef = owner.ActiveXWindow;

					lprcPosRect.left = owner.Bounds.left;
					lprcPosRect.top = owner.Bounds.top;
					lprcPosRect.right = owner.Bounds.right;
					lprcPosRect.bottom = owner.Bounds.bottom;
					// The clip rectangle copies the position rectangle, so the control is clipped
					// only to its own bounds, taken from owner.Bounds.
					lprcClipRect.left = lprcPosRect.left;
					lprcClipRect.top = lprcPosRect.top;
					lprcClipRect.right = lprcPosRect.right;
					lprcClipRect.bottom = lprcPosRect.bottom;

					// frameInfo is filled only when supplied: cb gets the marshaled size of
					// OLEINPLACEFRAMEINFO, there is no MDI and no accelerator table, and hwndFrame
					// is the owner's ParentHandle.
					if (frameInfo != null)
					{
						frameInfo.cb = (uint)Marshal.SizeOf(typeof(NativeOle.OLEINPLACEFRAMEINFO));
						frameInfo.fMDIApp = false;
						frameInfo.hAccel = System.IntPtr.Zero;
						frameInfo.cAccelEntries = 0;
						frameInfo.hwndFrame = owner.ParentHandle;
					}
				});

				// Without an owner the frame stays null and the rectangles are left untouched, yet
				// S_OK is still returned.
				frame = frameRef;
				return HRESULT.S_OK;
			});
		}

		/// <summary>
		/// No scrolling is performed; S_FALSE is returned and the extent only appears in the trace.
		/// </summary>
		HRESULT NativeOle.IOleInPlaceSite.Scroll(NativeOle.RefSIZE scrollExtent)
		{
			return Trace(Diagnostics.Interface.IOleInPlaceSite, "Scroll", delegate
			 {
				 return string.Format(StringExtensions.NlsNeutral("scrollExtent: {0}"), scrollExtent);
			 }, () => HRESULT.S_FALSE);
		}

		HRESULT NativeOle.IOleInPlaceSite.OnUIDeactivate(bool undoable)
		{
			return Trace(Diagnostics.Interface.IOleInPlaceSite, "OnUIDeactivate", 
				delegate { return string.Format("undoable: {0}", undoable); },
				delegate
			{
				// The state is lowered only when it is above InPlaceActive, which relies on the
				// ordering of ActiveXState; the owner is notified last so it already sees
				// InPlaceActive.
				OwnerReference.Access(owner =>
				{
					//clear ActiveXState if it's the ActiveX either the control or the site that's ui active
					if (owner.ActiveXState > ActiveXState.InPlaceActive) owner.SetActiveXState(ActiveXState.InPlaceActive, "OnUIDeactivate");
					// The coordinator's UiActiveSite is cleared only when it points at this owner,
					// so another site's UI-active registration is left alone.
					if (owner.ActiveXWindow != null && owner.ActiveXWindow.Coordinator.UiActiveSite == owner) owner.ActiveXWindow.Coordinator.UiActiveSite = null;
					owner.OnUIDeactivate(undoable);
				});
				return HRESULT.S_OK;
			});
		}

		HRESULT NativeOle.IOleInPlaceSite.OnInPlaceDeactivate()
		{
			// DeactivateInPlace always answers S_OK, with or without an owner.
			return Trace(Diagnostics.Interface.IOleInPlaceSite, "OnInPlaceDeactivate", null, DeactivateInPlace);
		}

		HRESULT NativeOle.IOleInPlaceSite.DiscardUndoState()
		{
			return Trace(Diagnostics.Interface.IOleInPlaceSite, "DiscardUndoState", null, () => HRESULT.S_OK);
		}

		HRESULT NativeOle.IOleInPlaceSite.DeactivateAndUndo()
		{
			// No undo is done; the request becomes a UIDeactivate call on the control's in-place
			// object through DeactivateUI.
			return Trace(Diagnostics.Interface.IOleInPlaceSite, "DeactivateAndUndo", null, DeactivateUI);
		}

		HRESULT NativeOle.IOleInPlaceSite.OnPosRectChange(NativeOle.COMRECT lprcPosRect)
		{
			return Trace(Diagnostics.Interface.IOleInPlaceSite, "OnPosRectChange", 
				delegate { return string.Format("pos: {0}", lprcPosRect); },
				delegate {
					// The owner's OnActiveXRectChange result is returned to the control as is.
					return OwnerReference.Access(HRESULT.E_FAIL, owner => owner.OnActiveXRectChange(lprcPosRect));
				});
		}

		#endregion IOleInPlaceSite

		#region IOleClientSite

		/// <summary>
		/// Saving, monikers, layout requests and similar members are not supported and answer
		/// E_NOTIMPL.
		/// </summary>
		HRESULT NativeOle.IOleClientSite.SaveObject()
		{
			return Trace(Diagnostics.Interface.IOleClientSite, "SaveObject", null, () => HRESULT.E_NOTIMPL);
		}

		HRESULT NativeOle.IOleClientSite.GetMoniker(NativeOle.OLEGETMONIKER assign, NativeOle.OLEWHICHMK whichMoniker, out NativeCom.IMoniker pmoniker)
		{
			return Trace(Diagnostics.Interface.IOleClientSite, "GetMoniker", 
				delegate { return string.Format("assign: {0}, which: {1}", assign, whichMoniker); },
				out pmoniker, delegate (out NativeCom.IMoniker moniker)
				{
					moniker = null;
					return HRESULT.E_NOTIMPL;
				});
		}

		HRESULT NativeOle.IOleClientSite.GetContainer(out NativeOle.IOleContainer pcontainer)
		{
			// The site itself also implements IOleContainer, so it is handed out as the container.
			return Trace(Diagnostics.Interface.IOleClientSite, "GetContainer", null, out pcontainer, GetSelfAsContainer);
		}

		HRESULT NativeOle.IOleClientSite.ShowObject()
		{
			return Trace(Diagnostics.Interface.IOleClientSite, "ShowObject", null,
			delegate
			{
				OwnerReference.Access(owner =>
				{
					// Windows are looked up only once the owner is at least in-place active; in a
					// lower state ShowObject does nothing but answer S_OK.
					if (owner.ActiveXState >= ActiveXState.InPlaceActive)
					{
						System.IntPtr hwnd;
						// A successful GetWindow with a nonzero handle that differs from
						// owner.AxWindowHandle makes the owner attach that window and reapply its
						// Bounds so the new window is positioned.
						if (owner.AxOleInPlaceObject.GetWindow(out hwnd).Succeeded)
						{
							if (owner.AxWindowHandle.Handle != hwnd)
							{
								if (hwnd != IntPtr.Zero)
								{
									owner.AttachWindow(hwnd);
									owner.OnActiveXRectChange(owner.Bounds);
								}
							}
						}
						else
						{
							// When GetWindow fails and the object is windowless, an
							// InvalidOperationException is thrown from inside the Trace body.
							if (owner.AxOleInPlaceObject is NativeOle.IOleInPlaceObjectWindowless) throw new System.InvalidOperationException(StringExtensions.NlsNeutral("AxWindowlessControl"));
						}
					}
				});
				// S_OK is returned whether or not a window was attached or an owner was present.
				return HRESULT.S_OK;
			});
		}

		HRESULT NativeOle.IOleClientSite.OnShowWindow(int show)
		{
			// Show and hide notices are acknowledged without any action.
			return Trace(Diagnostics.Interface.IOleClientSite, "OnShowWindow",
				delegate { return string.Format("show: {0}", show); },
				delegate
				{
					return HRESULT.S_OK;
				});
		}

		HRESULT NativeOle.IOleClientSite.RequestNewObjectLayout()
		{
			return Trace(Diagnostics.Interface.IOleClientSite, "RequestNewObjectLayout", null, delegate
			{
				return HRESULT.E_NOTIMPL;
			});
		}

		#endregion IOleClientSite

		#region IOleWindow

		HRESULT NativeOle.IOleWindow.GetWindow(out System.IntPtr hwnd)
		{
			return Trace(Diagnostics.Interface.IOleWindow, "GetWidow", null, out hwnd, GetWindowHandle);
		}

		HRESULT NativeOle.IOleWindow.ContextSensitiveHelp(bool fEnterMode)
		{
			// Unlike the in-place site's ContextSensitiveHelp, which answers E_NOTIMPL, this one
			// answers S_OK without doing anything.
			return Trace(Diagnostics.Interface.IOleWindow, "ContextSensitiveHelp", delegate { return string.Format("enterMode: {0}", fEnterMode); }, delegate
			{
				return HRESULT.S_OK;
			});
		}

		#endregion IOleWindow

		#endregion COM

		#region System.Runtime.InteropServices.ComTypes

		#region IAdviseSink

		void System.Runtime.InteropServices.ComTypes.IAdviseSink.OnClose()
		{
			// Advise sink members return void, so the action overload of Trace is used; OnClose,
			// OnRename and OnSave only trace.
			Trace(Diagnostics.Interface.IAdviseSink, "OnClose", null, delegate { });
		}

		void System.Runtime.InteropServices.ComTypes.IAdviseSink.OnDataChange(ref System.Runtime.InteropServices.ComTypes.FORMATETC pFormat, ref System.Runtime.InteropServices.ComTypes.STGMEDIUM pStgmedium)
		{
			// ref parameters cannot be captured by an anonymous method in C#, so they are copied
			// to locals for the trace text.
			var format = pFormat;
			var stgmedium = pStgmedium;
			Trace(Diagnostics.Interface.IAdviseSink, "OnDataChange", delegate { return string.Format("format: {0}, stgmedium: {1}", format, stgmedium); }, delegate { });
		}

		void System.Runtime.InteropServices.ComTypes.IAdviseSink.OnRename(System.Runtime.InteropServices.ComTypes.IMoniker moniker)
		{
			Trace(Diagnostics.Interface.IAdviseSink, "OnRename", null, delegate { });
		}

		void System.Runtime.InteropServices.ComTypes.IAdviseSink.OnSave()
		{
			Trace(Diagnostics.Interface.IAdviseSink, "OnSave", null, delegate { });
		}

		void System.Runtime.InteropServices.ComTypes.IAdviseSink.OnViewChange(int aspect, int index)
		{
			Trace(Diagnostics.Interface.IAdviseSink, "OnViewChange",
				delegate { return string.Format("aspect: {0}, index: {1}", (NativeOle.DVASPECT2)aspect, index); },
				delegate
				{
					OwnerReference.Access(owner =>
					{
						// Only a change to the CONTENT aspect makes the owner invalidate its OLE
						// view; other aspects are only traced.
						if (aspect == (int)NativeOle.DVASPECT.CONTENT) owner.InvalidateOleView(ActiveXHost.InvalidateOleViewReason.OnViewChange);
					});
				});
		}

		#endregion IAdviseSink

		#region IPropertyNotifySink

		HRESULT NativeCom.IPropertyNotifySink.OnChanged(int dispid)
		{
			return Trace(Diagnostics.Interface.IPropertyNotifySink, "OnChanged", 
				delegate { return string.Format("dispId: {0}", dispid); },
				delegate {
					// The property change is forwarded by dispatch ID; S_OK is returned even when
					// no owner is reached.
					OwnerReference.Access(owner => owner.OnDocumentPropertyChanged(dispid));
					return HRESULT.S_OK;
				});
		}

		HRESULT NativeCom.IPropertyNotifySink.OnRequestEdit(int dispid)
		{
			// Every edit request is allowed.
			return Trace(Diagnostics.Interface.IPropertyNotifySink, "OnRequestEdit", 
				delegate { return string.Format("dispId: {0}", dispid); },
				() => HRESULT.S_OK);
		}

		#endregion IPropertyNotifySink

		#endregion System.Runtime.InteropServices.ComTypes

		#region IParseDisplayName

		HRESULT NativeOle.IParseDisplayName.ParseDisplayName(System.Runtime.InteropServices.ComTypes.IBindCtx pbc, string pszDisplayName, out int pchEaten, out NativeCom.IMoniker ppmkOut)
		{
			// The out parameters are set before Trace because this overload takes a body without
			// out parameters, and C# requires them assigned before returning.
			ppmkOut = null;
			pchEaten = 0;
			return Trace(Diagnostics.Interface.IParseDisplayName, "ParseDisplayName", 
				delegate { return string.Format("displayName: {0}", pszDisplayName); },
				() => HRESULT.E_NOTIMPL);
		}

		#endregion IParseDisplayName

		#region IOleControlSite

		HRESULT NativeOle.IOleControlSite.OnControlInfoChanged()
		{
			return Trace(Diagnostics.Interface.IOleControlSite, "OnControlInfoChanged", null,  () => HRESULT.S_OK);
		}

		HRESULT NativeOle.IOleControlSite.LockInPlaceActive(int flock)
		{
			return Trace(Diagnostics.Interface.IOleControlSite, "LockInPlaceActive",
				delegate { return string.Format("lock: {0}", flock); },
				() => HRESULT.E_NOTIMPL );
		}

		HRESULT NativeOle.IOleControlSite.GetExtendedControl(out object pdisp)
		{
			return Trace(Diagnostics.Interface.IOleControlSite, "GetExtendedControl", null, out pdisp, delegate (out object disp)
			{
				disp = null;
				return HRESULT.E_NOTIMPL;
			});
		}

		HRESULT NativeOle.IOleControlSite.TransformCoords(NativeOle.RefPOINT ptlHimetric, NativeOle.RefPOINTF ptfContainer, NativeOle.XFORMCOORDS flags)
		{
			return Trace(Diagnostics.Interface.IOleControlSite, "TransformCoords", 
				delegate { return string.Format("himetric: {0}, container:{1}, flags: {2}", ptlHimetric, ptfContainer, flags); },
				delegate {
					// HIMETRICTOCONTAINER is tested first, so if both direction flags are set the
					// call converts towards container pixels; with neither set it answers
					// E_INVALIDARG.
					if ((flags & NativeOle.XFORMCOORDS.HIMETRICTOCONTAINER) != 0)
					{
						// The SIZE and POSITION branches perform the same conversion; a direction
						// flag without SIZE or POSITION answers E_INVALIDARG.
						if ((flags & NativeOle.XFORMCOORDS.SIZE) != 0)
						{
							ptfContainer.x = ActiveXHelper.HimetricToPixels(ptlHimetric.x, ActiveXHelper.LogicalPixelsPerInchX);
							ptfContainer.y = ActiveXHelper.HimetricToPixels(ptlHimetric.y, ActiveXHelper.LogicalPixelsPerInchY);
						}
						else if ((flags & NativeOle.XFORMCOORDS.POSITION) != 0)
						{
							ptfContainer.x = ActiveXHelper.HimetricToPixels(ptlHimetric.x, ActiveXHelper.LogicalPixelsPerInchX);
							ptfContainer.y = ActiveXHelper.HimetricToPixels(ptlHimetric.y, ActiveXHelper.LogicalPixelsPerInchY);
						}
						else return HRESULT.E_INVALIDARG;
					}
					else if ((flags & NativeOle.XFORMCOORDS.CONTAINERTOHIMETRIC) != 0)
					{
						if ((flags & NativeOle.XFORMCOORDS.SIZE) != 0)
						{
							// Container values are truncated by the int cast before conversion, so
							// 10.7 goes in as 10.
							ptlHimetric.x = ActiveXHelper.PixelsToHimetric((int)ptfContainer.x, ActiveXHelper.LogicalPixelsPerInchX);
							ptlHimetric.y = ActiveXHelper.PixelsToHimetric((int)ptfContainer.y, ActiveXHelper.LogicalPixelsPerInchY);
						}
						else if ((flags & NativeOle.XFORMCOORDS.POSITION) != 0)
						{
							ptlHimetric.x = ActiveXHelper.PixelsToHimetric((int)ptfContainer.x, ActiveXHelper.LogicalPixelsPerInchX);
							ptlHimetric.y = ActiveXHelper.PixelsToHimetric((int)ptfContainer.y, ActiveXHelper.LogicalPixelsPerInchY);
						}
						else return HRESULT.E_INVALIDARG;
					}
					else return HRESULT.E_INVALIDARG;

					return HRESULT.S_OK;
				});
		}

		HRESULT NativeOle.IOleControlSite.TranslateAccelerator(ref MSG lpmsg, NativeOle.KEYMODIFIERS grfModifiers)
		{
			// The message is copied to a local because a ref parameter cannot be captured; S_FALSE
			// tells the control the accelerator was not handled.
			var msg = lpmsg;
			return Trace(Diagnostics.Interface.IOleControlSite, "TranslateAccelerator", 
				delegate { return string.Format("msg: {0}, modifiers: {1}", msg, grfModifiers); },
				() => HRESULT.S_FALSE);
		}

		HRESULT NativeOle.IOleControlSite.OnFocus(bool gotFocus)
		{
			return Trace(Diagnostics.Interface.IOleControlSite, "OnFocus", 
				delegate { return string.Format("gotFocus: {0}", gotFocus); },
				delegate
				{
					// Focus changes are forwarded to the owner; S_OK is returned even without one.
					OwnerReference.Access(owner => owner.OleOnFocus(gotFocus));
					return HRESULT.S_OK;
				});
		}

		HRESULT NativeOle.IOleControlSite.ShowPropertyFrame()
		{
			return Trace(Diagnostics.Interface.IOleControlSite, "ShowPropertyFrame", null, () => HRESULT.E_NOTIMPL);
		}

		#endregion IOleControlSite

		#region IOleContainer
	
		HRESULT NativeOle.IOleContainer.ParseDisplayName(System.Runtime.InteropServices.ComTypes.IBindCtx pbc, string pszDisplayName, out int pchEaten, out NativeCom.IMoniker ppmkOut)
		{
			// Routes to the IParseDisplayName implementation, so both give the same zeroed outputs
			// and E_NOTIMPL.
			return (this as NativeOle.IParseDisplayName).ParseDisplayName(pbc, pszDisplayName, out pchEaten, out ppmkOut);
		}

		HRESULT NativeOle.IOleContainer.EnumObjects(NativeOle.OLECONTF grfFlags, out NativeCom.IEnumUnknown ppenum1)
		{
			return Trace(Diagnostics.Interface.IOleContainer, "EnumObjects", 
				delegate { return string.Format("flags: {0}", grfFlags); },
				out ppenum1, delegate (out NativeCom.IEnumUnknown ppenum)
				{
					// No enumerator of contained objects is offered.
					ppenum = null;
					return HRESULT.E_NOTIMPL;
				});
		}

		HRESULT NativeOle.IOleContainer.LockContainer(bool flock)
		{
			return Trace(Diagnostics.Interface.IOleContainer, "LockContainer", 
				delegate { return string.Format("lock: {0}", flock); },
				() => HRESULT.E_NOTIMPL);
		}

		#endregion IOleContainer

		#endregion Interfaces

		public ActiveXSite(IActiveXSiteOwner owner, ActiveXTraceCoordinator traceCoordinator)
			: base(traceCoordinator)
		{
			// The owner is mandatory, since every callback depends on it.
			Contract.RequiresNotNull(owner, "owner");

			// trackResurrection true makes this a long weak reference, which keeps tracking the
			// owner after it has been finalized and until it is collected.
			OwnerReference = new System.WeakReference<IActiveXSiteOwner>(owner, true);
		}

		protected override Type GetInterfaceType(Guid iid)
		{
			// Maps each of the nine interfaces this class implements to its type by IID; any other
			// IID yields null.
			if (iid == typeof(System.Runtime.InteropServices.ComTypes.IAdviseSink).GUID) return typeof(System.Runtime.InteropServices.ComTypes.IAdviseSink);
			if (iid == typeof(NativeCom.IDispatch).GUID) return typeof(NativeCom.IDispatch);

			if (iid == typeof(NativeOle.IOleClientSite).GUID) return typeof(NativeOle.IOleClientSite);
			if (iid == typeof(NativeOle.IOleContainer).GUID) return typeof(NativeOle.IOleContainer);
			if (iid == typeof(NativeOle.IOleControlSite).GUID) return typeof(NativeOle.IOleControlSite);
			if (iid == typeof(NativeOle.IOleInPlaceSite).GUID) return typeof(NativeOle.IOleInPlaceSite);
			if (iid == typeof(NativeOle.IOleWindow).GUID) return typeof(NativeOle.IOleWindow);
			if (iid == typeof(NativeOle.IParseDisplayName).GUID) return typeof(NativeOle.IParseDisplayName);
			if (iid == typeof(NativeCom.IPropertyNotifySink).GUID) return typeof(NativeCom.IPropertyNotifySink);
			return null;
		}

		#region Connection Points

		/// <summary>
		/// Non-null only while the site is advised on the control's connection point; it guards
		/// StartSiteEvents against connecting twice.
		/// </summary>
		private NativeCom.ConnectionPoint DocumentConnectionPoint;

		internal void StartSiteEvents()
		{
			// A second call while connected does nothing.
			if (DocumentConnectionPoint != null) return;

			OwnerReference.Access(owner =>
			 {
				 NativeCom.IConnectionPointContainer container = owner.AxInstance as NativeCom.IConnectionPointContainer;
				 // A control that is not an IConnectionPointContainer gets no connection. A
				 // non-critical exception from Connect is swallowed and leaves the field null, so
				 // a later call tries again; critical ones are rethrown.
				 if (container != null)
				 {
					 try
					 {
						 DocumentConnectionPoint = NativeCom.ConnectionPoint.Connect(container, this, typeof(NativeCom.IPropertyNotifySink));
					 }
					 catch (Exception t)
					 {
						 if (CriticalExceptions.IsCriticalException(t))
						 {
							 throw;
						 }
					 }
				 }
			 });
		}

		internal void StopSiteEvents()
		{
			// The field is cleared after disconnecting, so a second call does nothing and
			// StartSiteEvents can reconnect.
			if (DocumentConnectionPoint != null)
			{
				DocumentConnectionPoint.Disconnect();
				DocumentConnectionPoint = null;
			}
		}

		#endregion Connection Points

		#region Ole callbacks

		HRESULT GetParentWindowHandle(out IntPtr hwnd)
		{
			hwnd = OwnerReference.Access(IntPtr.Zero, owner => owner.ParentHandle);
			// A missing owner or a zero ParentHandle both yield E_FAIL, with the handle left at
			// zero.
			if (hwnd == IntPtr.Zero) return HRESULT.E_FAIL;
			else return HRESULT.S_OK;
		}

		HRESULT ActivateInPlace()
		{
			return OwnerReference.Access(HRESULT.S_FALSE, delegate (IActiveXSiteOwner owner)
				{
					// The owner is notified first and its resulting state decides the answer: S_OK
					// only at InPlaceActive or higher, otherwise S_FALSE, which is also the
					// fallback without an owner.
					owner.OnInPlaceActivate();
					if (owner.ActiveXState >= ActiveXState.InPlaceActive) return HRESULT.S_OK;
					else return HRESULT.S_FALSE;
				});
		}

		HRESULT ActivateUI()
		{
			return OwnerReference.Access(HRESULT.S_FALSE, delegate (IActiveXSiteOwner owner)
			{
				// S_OK needs both a true result from owner.OnUIActivate and a state of exactly
				// UIActive afterwards.
				if (!owner.OnUIActivate()) return HRESULT.S_FALSE;
				if (owner.ActiveXState == ActiveXState.UIActive) return HRESULT.S_OK;
				else return HRESULT.S_FALSE;
			});
		}

		HRESULT DeactivateInPlace()
		{
			// Deactivation runs only if the owner can be reached, but S_OK is returned in every
			// case.
			OwnerReference.Access(DeactivateOwnerInPlace);
			return HRESULT.S_OK;
		}

		void DeactivateOwnerInPlace(IActiveXSiteOwner owner)
		{
			//clear ActiveXState if it's the ActiveX either the control or the site that's ui active before
			if (owner.ActiveXState == ActiveXState.UIActive) (this as NativeOle.IOleInPlaceSite).OnUIDeactivate(false);
			// Any UI-active state is first torn down through this site's own OnUIDeactivate, so
			// the coordinator and owner see UI deactivation before the state drops to Running and
			// the owner is told about in-place deactivation.
			owner.SetActiveXState(ActiveXState.Running, "OnInPlaceDeactivate");
			owner.OnInPlaceDeactivate();
		}

		HRESULT DeactivateUI()
		{
			return OwnerReference.Access(HRESULT.E_FAIL, delegate (IActiveXSiteOwner owner)
			   {
				   // The control's own UIDeactivate result is passed back; E_FAIL is the fallback
				   // without an owner.
				   return owner.AxOleInPlaceObject.UIDeactivate();
			   });
		}

		HRESULT GetSelfAsContainer(out NativeOle.IOleContainer container)
		{
			// Returns this site as the container with S_OK in every case.
			container = this;
			return HRESULT.S_OK;
		}

		HRESULT GetWindowHandle(out IntPtr phwnd)
		{
			IntPtr hwndRef = IntPtr.Zero;
			// The handle is gathered through a local because the out parameter cannot be captured
			// by the lambda; it is the same ParentHandle that GetParentWindowHandle yields.
			OwnerReference.Access(owner => hwndRef = owner.ParentHandle);
			phwnd = hwndRef;

			if (phwnd == IntPtr.Zero) return HRESULT.E_FAIL;
			else return HRESULT.S_OK;
		}

		#endregion Ole callbacks
	}
}

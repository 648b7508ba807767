using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Com.Ole;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.MsHtml;
using HRESULT = RENVETIX.ElsaTia.Com.HRESULT;
using IConnectionPointContainer = RENVETIX.ElsaTia.Com.Com.IConnectionPointContainer;
using IDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;
using IStream = System.Runtime.InteropServices.ComTypes.IStream;
using NotNull = JetBrains.Annotations.NotNullAttribute;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls
{
	/// <summary>
	/// The DocumentHelper object encapsulates the creation of an HTML document.
	/// </summary>
	public class DocumentHelper : DependencyObject, IDisposable, IPropertyNotifySink
	{
		/// <summary>
		/// The default handler used by the parameterless constructor. E_NOTIMPL and S_FALSE tell
		/// MSHTML the host does not handle a call, so MSHTML applies its own default behavior.
		/// </summary>
		private class DocHostUIHandler : IDocHostUIHandler
		{
			public HRESULT EnableModeless([In][MarshalAs(UnmanagedType.Bool)]bool fEnable)
			{
				return HRESULT.E_NOTIMPL;
			}
			public HRESULT FilterDataObject(IDataObject pDO, out IDataObject ppDORet)
			{
				ppDORet = null;
				return HRESULT.E_NOTIMPL;
			}
			public HRESULT GetDropTarget([In][MarshalAs(UnmanagedType.Interface)] IOleDropTarget pDropTarget, [MarshalAs(UnmanagedType.Interface)]out IOleDropTarget ppDropTarget)
			{
				ppDropTarget = null;
				return HRESULT.E_NOTIMPL;
			}
			public HRESULT GetExternal([MarshalAs(UnmanagedType.Interface)]out IDispatch ppDispatch)
			{
				ppDispatch = null;
				// A null dispatch object with S_FALSE gives scripts no window.external object.
				return HRESULT.S_FALSE;
			}
			public HRESULT GetHostInfo([In, Out]DOCHOSTUIINFO info)
			{
				info.dwDoubleClick = DOCHOSTUIDBLCLICK.DEFAULT;
				// This fixed flag set applies to every document: no scrollbars or 3D borders, the
				// help menu off, DPI awareness on, and navigation handled by the host.
				info.dwFlags = DOCHOSTUIFLAG.DISABLE_HELP_MENU | DOCHOSTUIFLAG.NO3DBORDER | DOCHOSTUIFLAG.SCROLL_NO | DOCHOSTUIFLAG.OVERRIDEBEHAVIORFACTORY | DOCHOSTUIFLAG.IME_ENABLE_RECONVERSION | DOCHOSTUIFLAG.THEME | DOCHOSTUIFLAG.NO3DOUTERBORDER | DOCHOSTUIFLAG.DISABLE_EDIT_NS_FIXUP | DOCHOSTUIFLAG.LOCAL_MACHINE_ACCESS_CHECK | DOCHOSTUIFLAG.DISABLE_UNTRUSTEDPROTOCOL | DOCHOSTUIFLAG.HOST_NAVIGATES | DOCHOSTUIFLAG.ENABLE_REDIRECT_NOTIFICATION | DOCHOSTUIFLAG.DPI_AWARE;
				return HRESULT.S_OK;
			}
			public HRESULT GetOptionKeyPath([Out, MarshalAs(UnmanagedType.LPArray)] string[] pbstrKey, [In, MarshalAs(UnmanagedType.U4)] int dw)
			{
				return HRESULT.E_NOTIMPL;
			}
			public HRESULT HideUI()
			{
				return HRESULT.E_NOTIMPL;
			}
			public HRESULT OnDocWindowActivate([In, MarshalAs(UnmanagedType.Bool)] bool fActivate)
			{
				return HRESULT.E_NOTIMPL;
			}
			[return: MarshalAs(UnmanagedType.I4)]
			public HRESULT OnFrameWindowActivate([In, MarshalAs(UnmanagedType.Bool)] bool fActivate)
			{
				return HRESULT.E_NOTIMPL;
			}
			public HRESULT ResizeBorder([In] COMRECT rect, [In] IOleInPlaceUIWindow doc, bool fFrameWindow)
			{
				return HRESULT.E_NOTIMPL;
			}
			public HRESULT ShowContextMenu([In, MarshalAs(UnmanagedType.U4)] CONTEXT_MENU dwID, [In] RefPOINT pt, [In, MarshalAs(UnmanagedType.Interface)] object pcmdtReserved, [In, MarshalAs(UnmanagedType.Interface)] object pdispReserved)
			{
				// Not handling this call lets MSHTML show its default context menu.
				return HRESULT.E_NOTIMPL;
			}
			public HRESULT ShowUI([In, MarshalAs(UnmanagedType.I4)] DOCHOSTUITYPE dwID, [In] IOleInPlaceActiveObject activeObject, [In] IOleCommandTarget commandTarget, [In] IOleInPlaceFrame frame, [In] IOleInPlaceUIWindow doc)
			{
				// S_FALSE lets MSHTML show its own menus and toolbars.
				return HRESULT.S_FALSE;
			}
			public HRESULT TranslateAccelerator([In] ref MSG msg, [In] ref Guid group, [In, MarshalAs(UnmanagedType.I4)] int nCmdID)
			{
				// S_FALSE leaves the key to MSHTML's normal processing.
				return HRESULT.S_FALSE;
			}
			public HRESULT TranslateUrl([In, MarshalAs(UnmanagedType.U4)] int dwTranslate, [In, MarshalAs(UnmanagedType.LPWStr)] string strURLIn, [MarshalAs(UnmanagedType.LPWStr)] out string pstrURLOut)
			{
				pstrURLOut = null;
				return HRESULT.E_NOTIMPL;
			}
			public HRESULT UpdateUI()
			{
				return HRESULT.S_OK;
			}
		}


		/// <summary>
		/// Result starts as S_OK. A handler sets it to change the HRESULT that OnChanged or
		/// OnRequestEdit returns to MSHTML.
		/// </summary>
		public class PropertyNotifyEventArgs : EventArgs
		{
			/// <summary>
			/// Gets or sets the result of the handling of this event.
			/// </summary>
			public HRESULT Result { get; set; }
			/// <summary>
			/// Gets the dispatch id.
			/// </summary>
			/// <value>
			/// The dispatch id.
			/// </value>
			public int DispId { get; }


			internal PropertyNotifyEventArgs(int dispId)
			{
				DispId = dispId;
				Result = HRESULT.S_OK;
			}
		}


		[PublicAPI]
		public event EventHandler<PropertyNotifyEventArgs> PropertyOnChanged;
		[PublicAPI]
		public event EventHandler<PropertyNotifyEventArgs> PropertyRequestEdit;
		/// <summary>
		/// This is a plain delegate field and not an event. Using += keeps any handler already
		/// assigned, while = replaces them all.
		/// </summary>
		public EventHandler LoadCompleted;


		[PublicAPI]
		public IHTMLDocument2 Document { get; }
		[PublicAPI]
		public bool HasLoadCompleted { get; private set; }


		/// <summary>
		/// The connection is kept here so that Dispose can disconnect it.
		/// </summary>
		[UsedImplicitly]
		private ConnectionPoint DocumentPropertyChangedConnectionPoint;


		#region Construction / Destruction

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentHelper"/> class.
		/// </summary>
		/// <remarks>
		/// CAREFUL: Since objects of this class already handle the creation of COM objects of the
		///          document type and STA thread affinity is mandatory to deal with COM objects of
		///          the document type (and automation etc. in general), we need to make sure that
		///          objects of this type can only be created in an STA thread.
		///          All constructors call the private one, so this validation applies
		///          to all of them.
		/// </remarks>
		/// <exception cref="InvalidOperationException">If the type is constructed in a MTA thread.</exception>
		public DocumentHelper() : this(null, new DocHostUIHandler())
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentHelper"/> class.
		/// </summary>
		/// <remarks>
		/// CAREFUL: Since objects of this class already handle the creation of COM objects of the
		///          document type and STA thread affinity is mandatory to deal with COM objects of
		///          the document type (and automation etc. in general), we need to make sure that
		///          objects of this type can only be created in an STA thread.
		///          All constructors call the private one, so this validation applies
		///          to all of them.
		/// </remarks>
		/// <exception cref="InvalidOperationException">If the type is constructed in a MTA thread.</exception>
		public DocumentHelper(IDocHostUIHandler customUiHandler) : this(null, customUiHandler)
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentHelper"/> class.
		/// </summary>
		/// <remarks>
		/// CAREFUL: Since objects of this class already handle the creation of COM objects of the
		///          document type and STA thread affinity is mandatory to deal with COM objects of
		///          the document type (and automation etc. in general), we need to make sure that
		///          objects of this type can only be created in an STA thread.
		///          All constructors call the private one, so this validation applies
		///          to all of them.
		/// </remarks>
		/// <exception cref="InvalidOperationException">If the type is constructed in a MTA thread.</exception>
		public DocumentHelper(IOleClientSite clientSite) : this(clientSite, null)
		{
		}


		/// <summary>
		/// Prevents multiple <see cref="DocumentHelper"/> objects from being created in MTA threads,
		/// since we rely on STA COM object creation.
		/// </summary>
		private DocumentHelper(IOleClientSite clientSite, IDocHostUIHandler customUiHandler)
		{
			// This check runs before any COM object is created.
			if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
			{
				throw new InvalidOperationException("The DocumentHelper can only be called from an STA thread.".NlsNeutral());
			}


			// The client site and the UI handler are each optional and are only applied when
			// given. The clientSite constructor passes no handler, so that document keeps MSHTML's
			// default UI handling.
			Document = new HTMLDocumentClass();
			if (clientSite != null)
			{
				((IOleObject)Document).SetClientSite(clientSite);
			}
			if (customUiHandler != null)
			{
				((ICustomDoc)Document).SetUIHandler(customUiHandler);
			}

			var connectionPointContainer = (IConnectionPointContainer)Document;
			// This registers the instance as the document's property sink. Without it OnChanged
			// never sees READYSTATE, LoadCompleted is never raised, and ExecBlocking waits
			// forever. The connection is kept in a field so Dispose can disconnect it.
			DocumentPropertyChangedConnectionPoint = ConnectionPoint.Connect(connectionPointContainer, this, typeof(IPropertyNotifySink));
		}

		HRESULT IPropertyNotifySink.OnChanged(int dispid)
		{
			// The cast is unchecked so that a DISPID value above int.MaxValue maps to its signed
			// bit pattern rather than throwing.
			if (dispid == unchecked((int)DISPID.READYSTATE))
			{
				// Ready-state handling runs before the subscribers are notified. When it runs
				// synchronously, HasLoadCompleted is already true by the time PropertyOnChanged
				// handlers see the READYSTATE change.
				OnReadyStateChanged();
			}
			// The delegate is copied once, so an unsubscribe between the null check and the call
			// cannot leave a null delegate to invoke.
			var onChanged = Volatile.Read(ref PropertyOnChanged);
			if (onChanged != null)
			{
				var e = new PropertyNotifyEventArgs(dispid);
				onChanged(this, e);
				// All handlers share one args object, so the Result left by the last handler is
				// what MSHTML receives. It stays S_OK if no handler changes it.
				return e.Result;
			}
			return HRESULT.S_OK;
		}

		HRESULT IPropertyNotifySink.OnRequestEdit(int dispid)
		{
			var requestEdit = Volatile.Read(ref PropertyRequestEdit);
			if (requestEdit != null)
			{
				var e = new PropertyNotifyEventArgs(dispid);
				requestEdit(this, e);
				return e.Result;
			}
			// With no subscriber the edit is allowed, because S_OK permits the change.
			return HRESULT.S_OK;
		}



		private void OnReadyStateChanged()
		{
			try
			{
				if (Document.IsReady())
				{
					// LoadCompleted must run on the thread that owns this object. A notification
					// arriving on another thread is queued to that dispatcher and not run inline.
					if (CheckAccess())
					{
						OnLoadCompleted();
					}
					else
					{
						Dispatcher.InvokeAsync(OnLoadCompleted);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				Trace.WriteLine(ex.StackTrace);
				// After logging, the exception propagates back to the COM caller.
				throw;
			}
		}

		private void OnLoadCompleted()
		{
			VerifyAccess();
			// The flag is set before the handlers run, so they already see HasLoadCompleted as
			// true.
			HasLoadCompleted = true;
			LoadCompleted?.Invoke(this, EventArgs.Empty);
		}
		#endregion


		#region Operations

		/// <summary>
		/// The Load methods only start loading. Completion is signaled through LoadCompleted and
		/// HasLoadCompleted, which ExecBlocking waits on.
		/// </summary>
		public void LoadHtml(string html, string baseUrl)
		{
			Document.LoadHtml(html, baseUrl);
		}


		public void LoadHtml(string html, Encoding encoding, string baseUrl)
		{
			Document.LoadHtml(html, encoding, baseUrl);
		}


		public void LoadFile(string filename, LoadFileMode mode)
		{
			Document.LoadFile(filename, mode);
		}


		public void LoadStream(Stream stream, string baseUrl)
		{
			Document.LoadStream(stream, baseUrl);
		}


		public void LoadStream(IStream stream, string baseUrl)
		{
			Document.LoadStream(stream, baseUrl);
		}


		public void LoadDocument(IDocumentContentAccessor document)
		{
			Document.LoadDocument(document);
		}


		public void LoadEmptyDocument()
		{
			Document.LoadEmptyDocument();
		}


		public void Dispose()
		{
			Dispose(true);
		}


		private void Dispose(bool disposing)
		{
			if (DocumentPropertyChangedConnectionPoint != null)
			{
				// The sink is disconnected before close, so notifications raised while closing no
				// longer reach this instance. Clearing the field keeps the disconnect from running
				// twice.
				DocumentPropertyChangedConnectionPoint.Disconnect();
				DocumentPropertyChangedConnectionPoint = null;
			}

			Document.close();
			// The document's COM reference is released here. Document must not be used after
			// Dispose.
			Marshal.ReleaseComObject(Document);
		}
		#endregion


		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document.
		/// The call blocks execution until callback returns.
		/// </summary>
		/// <param name="document"> The document to copy.</param>
		/// <param name="callback">The callback to invoke with the newly created document.</param>
		public static void ExecuteLoadDocument(IDocumentContentAccessor document, [NotNull] Action<DocumentHelper> callback)
		{
			// Checked here because the wrapping lambda would otherwise fail only after the
			// document had loaded. The same applies to the other Action overloads.
			Contract.RequiresNotNull(callback, nameof(callback));
			ExecuteLoadDocument(document, doc =>
			{
				callback(doc);
				// Returning object adapts the Action to the generic overload, with TResult bound
				// to object.
				return (object)null;
			});
		}


		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document.
		/// The call blocks execution until after the callback returns.
		/// </summary>
		/// <param name="html">The HTML.</param>
		/// <param name="baseUrl">The base URL.</param>
		/// <param name="callback">The callback.</param>
		public static void ExecuteLoadHtml(string html, string baseUrl, [NotNull] Action<DocumentHelper> callback)
		{
			Contract.RequiresNotNull(callback, nameof(callback));
			ExecuteLoadHtml(html, baseUrl, doc =>
			{
				callback(doc);
				return (object)null;
			});
		}


		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document.
		/// The call blocks execution until after the callback returns.
		/// </summary>
		/// <param name="html">The HTML.</param>
		/// <param name="encoding">The encoding.</param>
		/// <param name="baseUrl">The base URL.</param>
		/// <param name="callback">The callback.</param>
		public static void ExecuteLoadHtml(string html, Encoding encoding, string baseUrl, [NotNull] Action<DocumentHelper> callback)
		{
			Contract.RequiresNotNull(callback, nameof(callback));
			ExecuteLoadHtml(html, encoding, baseUrl, (DocumentHelper doc) =>
			{
				callback(doc);
				return (object)null;
			});
		}


		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document.
		/// The call blocks execution until after the callback returns.
		/// </summary>
		/// <param name="filename">The file name.</param>
		/// <param name="mode">The mode.</param>
		/// <param name="callback">The callback.</param>
		public static void ExecuteLoadFile(string filename, LoadFileMode mode, [NotNull] Action<DocumentHelper> callback)
		{
			Contract.RequiresNotNull(callback, nameof(callback));
			ExecuteLoadFile(filename, mode, doc =>
			{
				callback(doc);
				return (object)null;
			});
		}


		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document.
		/// The call blocks execution until after the callback returns.
		/// </summary>
		/// <param name="stream">The stream.</param>
		/// <param name="baseUrl">The base URL.</param>
		/// <param name="callback">The callback.</param>
		public static void ExecuteLoadStream(Stream stream, string baseUrl, [NotNull] Action<DocumentHelper> callback)
		{
			Contract.RequiresNotNull(callback, nameof(callback));
			ExecuteLoadStream(stream, baseUrl, doc =>
			{
				callback(doc);
				return (object)null;
			});
		}


		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document.
		/// The call blocks execution until after the callback returns.
		/// </summary>
		/// <typeparam name="TResult">The type of the result of the callback function.</typeparam>
		/// <param name="document"> The document to copy.</param>
		/// <param name="callback">The callback to invoke with the newly created document.</param>
		/// <returns></returns>
		public static TResult ExecuteLoadDocument<TResult>(IDocumentContentAccessor document, Func<DocumentHelper, TResult> callback)
		{
			return ExecBlocking(helper => helper.LoadDocument(document), callback);
		}


		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document.
		/// The call blocks execution until after the callback returns.
		/// </summary>
		/// <typeparam name="TResult">The type of the result of the callback function.</typeparam>
		/// <param name="html">The HTML.</param>
		/// <param name="baseUrl">The base URL.</param>
		/// <param name="callback">The callback.</param>
		/// <returns></returns>
		public static TResult ExecuteLoadHtml<TResult>(string html, string baseUrl, Func<DocumentHelper, TResult> callback)
		{
			return ExecBlocking(helper => helper.LoadHtml(html, baseUrl), callback);
		}


		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document.
		/// The call blocks execution until after the callback returns.
		/// </summary>
		/// <typeparam name="TResult">The type of the result of the callback function.</typeparam>
		/// <param name="html">The HTML.</param>
		/// <param name="encoding">The encoding.</param>
		/// <param name="baseUrl">The base URL.</param>
		/// <param name="callback">The callback.</param>
		/// <returns></returns>
		public static TResult ExecuteLoadHtml<TResult>(string html, Encoding encoding, string baseUrl, Func<DocumentHelper, TResult> callback)
		{
			return ExecBlocking(helper => helper.LoadHtml(html, encoding, baseUrl), callback);
		}


		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document.
		/// The call blocks execution until after the callback returns.
		/// </summary>
		/// <typeparam name="TResult">The type of the result of the callback function.</typeparam>
		/// <param name="filename">The file name.</param>
		/// <param name="mode">The mode.</param>
		/// <param name="callback">The callback.</param>
		/// <returns></returns>
		public static TResult ExecuteLoadFile<TResult>(string filename, LoadFileMode mode, Func<DocumentHelper, TResult> callback)
		{
			return ExecBlocking(helper => helper.LoadFile(filename, mode), callback);
		}


		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document.
		/// The call blocks execution until after the callback returns.
		/// </summary>
		/// <typeparam name="TResult">The type of the result of the callback function.</typeparam>
		/// <param name="stream">The stream.</param>
		/// <param name="baseUrl">The base URL.</param>
		/// <param name="callback">The callback.</param>
		/// <returns></returns>
		public static TResult ExecuteLoadStream<TResult>(Stream stream, string baseUrl, Func<DocumentHelper, TResult> callback)
		{
			return ExecBlocking(helper => helper.LoadStream(stream, baseUrl), callback);
		}


		public static void ExecuteLoadDocumentForEdit(IDocumentContentAccessor document, [NotNull] Action<DocumentHelper> callback)
		{
			Contract.RequiresNotNull(callback, nameof(callback));
			ExecuteLoadDocumentForEdit(document, doc =>
			{
				callback(doc);
				return (object)null;
			});
		}

		public static void ExecuteLoadHtmlForEdit(string html, string baseUrl, [NotNull] Action<DocumentHelper> callback)
		{
			Contract.RequiresNotNull(callback, nameof(callback));
			ExecuteLoadHtmlForEdit(html, baseUrl, doc =>
			{
				callback(doc);
				return (object)null;
			});
		}

		public static void ExecuteLoadHtmlForEdit(string html, Encoding encoding, string baseUrl, [NotNull] Action<DocumentHelper> callback)
		{
			Contract.RequiresNotNull(callback, nameof(callback));
			ExecuteLoadHtmlForEdit(html, encoding, baseUrl, doc =>
			{
				callback(doc);
				return (object)null;
			});
		}

		public static void ExecuteLoadFileForEdit(string filename, LoadFileMode mode, [NotNull] Action<DocumentHelper> callback)
		{
			Contract.RequiresNotNull(callback, nameof(callback));
			ExecuteLoadFileForEdit(filename, mode, doc =>
			{
				callback(doc);
				return (object)null;
			});
		}

		public static void ExecuteLoadStreamForEdit(Stream stream, string baseUrl, [NotNull] Action<DocumentHelper> callback)
		{
			Contract.RequiresNotNull(callback, nameof(callback));
			ExecuteLoadStreamForEdit(stream, baseUrl, doc =>
			{
				callback(doc);
				return (object)null;
			});
		}

		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document. The document will be in edit mode.
		/// The call blocks execution until after the callback returns.
		/// </summary>
		/// <typeparam name="TResult">The type of the result of the callback function.</typeparam>
		/// <param name="document"> The document to copy.</param>
		/// <param name="callback">The callback to invoke with the newly created document.</param>
		/// <returns></returns>
		public static TResult ExecuteLoadDocumentForEdit<TResult>(IDocumentContentAccessor document, Func<DocumentHelper, TResult> callback)
		{
			return ExecBlockingForEdit(helper => helper.LoadDocument(document), callback);
		}


		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document. The document will be in edit mode.
		/// The call blocks execution until after the callback returns.
		/// </summary>
		/// <typeparam name="TResult">The type of the result of the callback function.</typeparam>
		/// <param name="html">The HTML.</param>
		/// <param name="baseUrl">The base URL.</param>
		/// <param name="callback">The callback.</param>
		/// <returns></returns>
		public static TResult ExecuteLoadHtmlForEdit<TResult>(string html, string baseUrl, Func<DocumentHelper, TResult> callback)
		{
			return ExecBlockingForEdit(helper => helper.LoadHtml(html, baseUrl), callback);
		}


		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document. The document will be in edit mode.
		/// The call blocks execution until after the callback returns.
		/// </summary>
		/// <typeparam name="TResult">The type of the result of the callback function.</typeparam>
		/// <param name="html">The HTML.</param>
		/// <param name="encoding">The encoding.</param>
		/// <param name="baseUrl">The base URL.</param>
		/// <param name="callback">The callback.</param>
		/// <returns></returns>
		public static TResult ExecuteLoadHtmlForEdit<TResult>(string html, Encoding encoding, string baseUrl, Func<DocumentHelper, TResult> callback)
		{
			return ExecBlockingForEdit(helper => helper.LoadHtml(html, encoding, baseUrl), callback);
		}


		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document. The document will be in edit mode.
		/// The call blocks execution until after the callback returns.
		/// </summary>
		/// <typeparam name="TResult">The type of the result of the callback function.</typeparam>
		/// <param name="filename">The file name.</param>
		/// <param name="mode">The mode.</param>
		/// <param name="callback">The callback.</param>
		/// <returns></returns>
		public static TResult ExecuteLoadFileForEdit<TResult>(string filename, LoadFileMode mode, Func<DocumentHelper, TResult> callback)
		{
			return ExecBlockingForEdit(helper => helper.LoadFile(filename, mode), callback);
		}


		/// <summary>
		/// Creates a new document and invokes a callback with the newly created document. The document will be in edit mode.
		/// The call blocks execution until after the callback returns.
		/// </summary>
		/// <typeparam name="TResult">The type of the result of the callback function.</typeparam>
		/// <param name="stream">The stream.</param>
		/// <param name="baseUrl">The base URL.</param>
		/// <param name="callback">The callback.</param>
		/// <returns></returns>
		public static TResult ExecuteLoadStreamForEdit<TResult>(Stream stream, string baseUrl, Func<DocumentHelper, TResult> callback)
		{
			return ExecBlockingForEdit(helper => helper.LoadStream(stream, baseUrl), callback);
		}


		internal static TResult ExecBlockingForEdit<TResult>(Action<DocumentHelper> prepare, Func<DocumentHelper, TResult> callback)
		{
			// The callback is checked by ExecBlocking.
			Contract.RequiresNotNull(prepare, nameof(prepare));
			// Design mode is switched on before prepare loads the content, so the callback gets
			// the loaded document already in design mode.
			return ExecBlocking(helper =>
			{
				// This is mandatory! Not same as h.IsEditable = true;
				helper.Document.designMode = "On".NlsNeutral();
				prepare(helper);
			}, callback);
		}


		/// <summary>
		/// Loads the document in the current STA thread, blocks execution until complete (based on
		/// nested dispatcher frame) and invokes the callback with the result.
		/// </summary>
		/// <typeparam name="TResult">The type of the result of the callback function.</typeparam>
		/// <param name="prepare">The method to call to load the document.</param>
		/// <param name="callback">The result function to call with the finally loaded document.</param>
		/// <returns></returns>
		internal static TResult ExecBlocking<TResult>(Action<DocumentHelper> prepare, Func<DocumentHelper, TResult> callback)
		{
			Contract.RequiresNotNull(prepare, nameof(prepare));
			Contract.RequiresNotNull(callback, nameof(callback));

			// The default UI handler is used, and construction throws unless this thread is STA.
			using (var helper = new DocumentHelper())
			{
				var frame = new DispatcherFrame();
				// Subscribed before prepare runs. If loading completes during prepare, Continue is
				// already false and PushFrame returns without waiting.
				helper.LoadCompleted += (sender, e) => frame.Continue = false;
				prepare(helper);

				// Pumps messages on this thread in a nested loop until LoadCompleted clears
				// Continue. Ready-state callbacks and the queued OnLoadCompleted run inside it,
				// and so can any other work queued on this dispatcher. If the document never
				// reaches the ready state, this call never returns.
				Dispatcher.PushFrame(frame);
				// The callback runs before the using block disposes the helper. Its result is
				// returned after the document has been closed and released, so it must not depend
				// on the document.
				return callback(helper);
			}
		}


		[CanBeNull]
		public object InvokeJavaScript([NotNull] string expression, [NotNull] params object[] args)
		{
			return Document.Script.InvokeJavaScript(null, expression, args);
		}
	}
}

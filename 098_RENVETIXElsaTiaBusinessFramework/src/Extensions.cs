using System;
using System.IO;
using System.Windows;
using System.Text;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using System.Windows.Input;
using System.Windows.Interop;
using System.Collections;
using System.Collections.Generic;

using RENVETIX.ElsaTia.MsHtml;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Com.StructuredStorage;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Text;

using static System.Globalization.CultureInfo;
using static System.StringComparison;

using ComIServiceProvider = RENVETIX.ElsaTia.Com.Com.IServiceProvider;
using ComIPersistFile = System.Runtime.InteropServices.ComTypes.IPersistFile;
using ComIStream = System.Runtime.InteropServices.ComTypes.IStream;
using ComIBindCtx = System.Runtime.InteropServices.ComTypes.IBindCtx;
using Marshal = System.Runtime.InteropServices.Marshal;
using NativeMethods = RENVETIX.ElsaTia.Com.NativeMethods;
using MSG = System.Windows.Interop.MSG;
using RECT = RENVETIX.ElsaTia.Native.RECT;
using POINT = RENVETIX.ElsaTia.Native.POINT;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls
{
    /// <summary>
    /// Provides extension methods for HTML and rich text filters
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Service identifier passed to QueryService in GetEditingServices. It is parsed once, when
        /// the class is first used.
        /// </summary>
        private static readonly Guid SID_SHTMLEditServices = new Guid(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("3050f7f9-98b5-11cf-bb82-00aa00bdce0b"));

        /// <summary>
        /// Dispatch id that GetWindow reads through IDispatchEx. The window is fetched by id, not
        /// by name.
        /// </summary>
        private const int DispIdWindowObject = -5500;

        // Load documents

        /// <summary>
        /// Loads a document from the content object passed.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="document">The document to load</param>
        public static void LoadDocument(this RENVETIX.ElsaTia.MsHtml.DispHTMLDocument self, IDocumentContentAccessor document)
        {
            // Only the document is checked. A null content loads an empty document.
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadDocument(self, document);
        }

        /// <summary>
        /// Loads a document from the content object passed.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="document">The document to load</param>
        public static void LoadDocument(this RENVETIX.ElsaTia.MsHtml.IHTMLDocument self, IDocumentContentAccessor document)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadDocument(self, document);
        }

        /// <summary>
        /// Loads a document from the content object passed.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="document">The document to load</param>
        public static void LoadDocument(this RENVETIX.ElsaTia.MsHtml.IHTMLDocument2 self, IDocumentContentAccessor document)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadDocument(self, document);
        }

        /// <summary>
        /// Loads a file into a <see cref="DispHTMLDocument"/>.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="filename">File path of the document to load.</param>
        /// <param name="mode">A <see cref="LoadFileMode"/> value that specifies whether existing document contents should be discarded and what base URL should be used for resolving relative links within the file.</param>
        public static void LoadFile(this DispHTMLDocument self, string filename, LoadFileMode mode)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadFile(self, filename, mode);
        }

        /// <summary>
        /// Loads the specified HTML string into the document.
        /// </summary>
        /// <param name="self">	The document to load into</param>
        /// <param name="html">HTML to load into the document.</param>
        /// <param name="baseUrl">Base URL for resolving relative links within the HTML content.</param>
        public static void LoadHtml(this DispHTMLDocument self, string html, string baseUrl = null)
        {
            Contract.RequiresNotNull(self, nameof(self));
            // Passing a null encoding selects UTF-8 in PrivateLoadHtml.
            PrivateLoadHtml(self, html, null, baseUrl);
        }

        /// <summary>
        /// Loads the specified HTML string into the document, using the specified character encoding type.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="html">HTML to load into the document.</param>
        /// <param name="encoding">What encoding to use for the source.</param>
        /// <param name="baseUrl">Base URL for resolving relative links within the HTML content.</param>
        public static void LoadHtml(this DispHTMLDocument self, string html, Encoding encoding, string baseUrl = null)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadHtml(self, html, encoding, baseUrl);
        }

        /// <summary>
        /// Loads the specified stream object into the <see cref="DispHTMLDocument"/>.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="stream">The stream to load into the document.</param>
        /// <param name="baseUrl">Base URL for resolving relative links within the HTML content.</param>
        public static void LoadStream(this DispHTMLDocument self, Stream stream, string baseUrl = null)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadStream(self, stream, baseUrl);
        }

        /// <summary>
        /// Loads the specified stream object into the <see cref="DispHTMLDocument"/>.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="stream">A <see cref="System.Runtime.InteropServices.ComTypes.IStream"/> object representing the content to load into the document.</param>
        /// <param name="baseUrl">Base URL for resolving relative links within the HTML content.</param>
        public static void LoadStream(this DispHTMLDocument self, ComIStream stream, string baseUrl = null)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadStream(self, stream, baseUrl);
        }

        /// <summary>
        /// Loads a file into a <see cref="IHTMLDocument"/>.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="filename">File path of the document to load.</param>
        /// <param name="mode">A <see cref="LoadFileMode"/> value that specifies whether existing document contents should be discarded and what base URL should be used for resolving relative links within the file.</param>
        public static void LoadFile(this IHTMLDocument self, string filename, LoadFileMode mode)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadFile(self, filename, mode);
        }

        /// <summary>
        /// Loads the specified HTML string into the document.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="html">HTML to load into the document.</param>
        /// <param name="baseUrl">Base URL for resolving relative links within the HTML content.</param>
        public static void LoadHtml(this IHTMLDocument self, string html, string baseUrl = null)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadHtml(self, html, null, baseUrl);
        }

        /// <summary>
        /// Loads the specified HTML string into the document, using the specified character encoding type.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="html">HTML to load into the document.</param>
        /// <param name="encoding">What encoding to use for the source.</param>
        /// <param name="baseUrl">Base URL for resolving relative links within the HTML content.</param>
        public static void LoadHtml(this IHTMLDocument self, string html, Encoding encoding, string baseUrl = null)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadHtml(self, html, encoding, baseUrl);
        }

        /// <summary>
        /// Loads the specified stream object into the <see cref="IHTMLDocument"/>.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="stream">The stream to load into the document.</param>
        /// <param name="baseUrl">Base URL for resolving relative links within the HTML content.</param>
        public static void LoadStream(this IHTMLDocument self, Stream stream, string baseUrl = null)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadStream(self, stream, baseUrl);
        }

        /// <summary>
        /// Loads the specified stream object into the <see cref="IHTMLDocument"/>.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="stream">A <see cref="System.Runtime.InteropServices.ComTypes.IStream"/> object representing the content to load into the document.</param>
        /// <param name="baseUrl">Base URL for resolving relative links within the HTML content.</param>
        public static void LoadStream(this IHTMLDocument self, ComIStream stream, string baseUrl = null)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadStream(self, stream, baseUrl);
        }

        /// <summary>
        /// Loads a file into a <see cref="IHTMLDocument2"/>.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="filename">File path of the document to load.</param>
        /// <param name="mode">A <see cref="LoadFileMode"/> value that specifies whether existing document contents should be discarded and what base URL should be used for resolving relative links within the file.</param>
        public static void LoadFile(this IHTMLDocument2 self, string filename, LoadFileMode mode)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadFile(self, filename, mode);
        }

        // Empty document

        /// <summary>
        /// Resets the HTML document to its initial state.
        /// </summary>
        /// <param name="self">The document to load into</param>
        public static void LoadEmptyDocument(this IHTMLDocument2 self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadEmptyDocument(self);
        }

        // Specialized loads

        /// <summary>
        /// Loads the specified HTML string into the document.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="html">HTML to load into the document.</param>
        /// <param name="baseUrl">Base URL for resolving relative links within the HTML content.</param>
        public static void LoadHtml(this IHTMLDocument2 self, string html, string baseUrl = null)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadHtml(self, html, null, baseUrl);
        }

        /// <summary>
        /// Loads the specified HTML string into the document, using the specified character encoding type.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="html">HTML to load into the document.</param>
        /// <param name="encoding">What encoding to use for the source.</param>
        /// <param name="baseUrl">Base URL for resolving relative links within the HTML content.</param>
        public static void LoadHtml(this IHTMLDocument2 self, string html, Encoding encoding, string baseUrl = null)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadHtml(self, html, encoding, baseUrl);
        }

        /// <summary>
        /// Loads the specified stream object into the <see cref="IHTMLDocument2"/>.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="stream">The stream to load into the document.</param>
        /// <param name="baseUrl">Base URL for resolving relative links within the HTML content.</param>
        public static void LoadStream(this IHTMLDocument2 self, Stream stream, string baseUrl = null)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadStream(self, stream, baseUrl);
        }

        /// <summary>
        /// Loads the specified stream object into the <see cref="IHTMLDocument2"/>.
        /// </summary>
        /// <param name="self">The document to load into</param>
        /// <param name="stream">A <see cref="System.Runtime.InteropServices.ComTypes.IStream"/> object representing the content to load into the document.</param>
        /// <param name="baseUrl">Base URL for resolving relative links within the HTML content.</param>
        public static void LoadStream(this IHTMLDocument2 self, ComIStream stream, string baseUrl = null)
        {
            Contract.RequiresNotNull(self, nameof(self));
            PrivateLoadStream(self, stream, baseUrl);
        }

        #region Private load implementations
        /// <summary>
        /// Loads a document from the content object passed.
        /// </summary>
        /// <param name="document">The document to load</param>
        /// <param name="contents">The document to load</param>
        public static void PrivateLoadDocument(object document, IDocumentContentAccessor contents)
        {
            // Null contents leave the document empty instead of throwing.
            if (contents == null) PrivateLoadEmptyDocument(document);
            else
            {

                if (contents.PreferFile)
                {
                    // Content that prefers a file goes through the UseAtlasScheme branch. The file
                    // is opened as an IStream, and its file URL becomes the base URL.
                    contents.ReadAccessFile(file => PrivateLoadFile(document, file.FullName, LoadFileMode.UseAtlasScheme));
                }
                else
                {
                    // We limit how much we eagerly accept - if that causes problems, we can pass the stream, but that's most likely not worth
                    // the hassle, since this streaming really only matters for local files
                    contents.ReadAccessStream(stream => 
                    {
                        // Only the first 16000000 bytes of the content are read, and anything
                        // after that is cut off. Because the length is capped first, the cast to
                        // int cannot overflow. For example, a 20000000 byte stream loads as its
                        // first 16000000 bytes, and a 500 byte stream loads whole.
                        var bytes = stream.ReadBytes((int)MathExtensions.AtMost(stream.Length, 16000000L));
                        var target = new MemoryStream(bytes);
                        // The base URL comes from the content object, so relative links in the
                        // loaded markup resolve against it. A non-blank URL sends the load through
                        // the moniker path.
                        var url = new AHTML.Url(contents);
                        var baseUrl = url.UrlString;
                        PrivateLoadStream(document, target, baseUrl);
                    });
                }
            }
        }

        private static void PrivateLoadHtml(object document, string html, Encoding encoding, string baseUrl)
        {
            // A null string loads an empty document, while an empty string goes through the stream
            // path.
            if (html == null) PrivateLoadEmptyDocument(document);
            else
            {
                // html.Length is only a starting capacity. The stream grows as the encoded bytes
                // need it, for example when one character takes several bytes in UTF-8.
                var target = new MemoryStream(html.Length);
                // With no encoding given, UTF-8 is used. StreamWriter writes the encoding's
                // preamble, such as the UTF-8 byte order mark, before the text.
                var writer = new StreamWriter(target, encoding ?? Encoding.UTF8);
                writer.Write(html);
                // The writer is flushed but not disposed. Disposing a StreamWriter also closes the
                // MemoryStream that is still to be loaded.
                writer.Flush();
                // Rewind to the start; otherwise the loader reads from the end and gets nothing.
                target.Position = 0;
                PrivateLoadStream(document, target, baseUrl);
            }
        }

        private static void PrivateLoadFile(object document, string filename, LoadFileMode mode)
        {
            // A null file name resets the document to empty.
            if (filename == null)
                PrivateLoadStream(document, null as ComIStream, null);
            else
            {
                // In this mode the file is read as a stream and given its file URL as base. The
                // load then takes the moniker path.
                if (mode == LoadFileMode.UseAtlasScheme)
                {
                    var stream = NativeMethods.OpenIStream(filename, STGM.STGM_READ, false, 128);
                    var url = AHTML.Url.GetFileUrlFromPath(filename);
                    PrivateLoadStream(document, stream, url);
                }
                else
                {
                    // In every other mode the engine loads the file itself through IPersistFile.
                    var persist = document as ComIPersistFile;
                    Debug.Assert(persist != null, StringExtensions.NlsNeutral("The Document does not implement IPersistFile"));
                    persist.Load(filename, STGM.STGM_DIRECT);
                }
            }
        }

        private static void PrivateLoadStream(object document, Stream stream, string baseUrl)
        {
            if (stream == null) PrivateLoadEmptyDocument(document);
            else PrivateLoadStream(document, new ManagedIStream(stream), baseUrl);
        }

        private static void PrivateLoadStream(object document, ComIStream stream, string baseUrl)
        {
            // The moniker path is used only when there is a stream and a base URL that is not
            // blank. A null stream, or a null or blank URL, falls through to InitNew. With a null
            // stream that gives an empty document.
            if (stream != null && !String.IsNullOrWhiteSpace(baseUrl))
            {
                var persist = document as IPersistMoniker;
                Debug.Assert(persist != null, StringExtensions.NlsNeutral("The Document does not implement IPersistStreamInit"));

                ComIBindCtx bctx = null;
                // IPersistMoniker.Load needs a bind context, so one is created for each load. A
                // failing HRESULT throws before any load is tried.
                var hr = NativeMethods.CreateBindCtx(0, out bctx);
                hr.ThrowIfFailed();
                Debug.Assert(bctx != null, StringExtensions.NlsNeutral("CreateBindCtx should have created an IBindCtx"));

                // The moniker carries both the stream and the base URL. This is how the document
                // learns which address to resolve relative links against.
                var moniker = new RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Implementation.HtmlMoniker(stream, baseUrl);
                // The true argument tells the document the data is fully available. A failing
                // HRESULT from Load is thrown.
                persist.Load(true, (IMoniker)moniker, bctx, STGM.STGM_DIRECT).ThrowIfFailed();
            }
            else
            {

                var persist = document as IPersistStreamInit;
                Debug.Assert(persist != null, StringExtensions.NlsNeutral("The Document does not implement IPersistStreamInit"));
                // IPersistStreamInit needs InitNew before Load. Calling InitNew alone leaves a
                // fresh empty document.
                persist.InitNew();

                if (stream != null)
                {
                    // Without a base URL, relative links in stream content have no address to
                    // resolve against.
                    persist.Load(stream);
                }
            }
        }

        private static void PrivateLoadEmptyDocument(object document)
        {
            // An empty document is a null stream with no base URL. It always takes the InitNew
            // path.
            PrivateLoadStream(document, null as ComIStream, null);
        }
        #endregion

        // Saving to Stream

        /// <summary>
        /// Writes the specified html document into a stream object, including any images and external style sheets.
        /// </summary>
        /// <param name="document">The document method was called against.</param>
        /// <param name="stream">A stream object into which the method writes data.</param>
        public static void SaveStream(this IHTMLDocument document, Stream stream)
        {
            Contract.RequiresNotNull(document, nameof(document));
            Contract.RequiresNotNull(stream, nameof(stream));
            PrivateSaveStream(document, stream);
        }

        /// <summary>
        /// Writes the specified html document into a stream object, including any images and external style sheets.
        /// </summary>
        /// <param name="document">The document method was called against.</param>
        /// <param name="stream">A stream object into which the method writes data.</param>
        public static void SaveStream(this IHTMLDocument2 document, Stream stream)
        {
            Contract.RequiresNotNull(document, nameof(document));
            Contract.RequiresNotNull(stream, nameof(stream));
            PrivateSaveStream(document, stream);
        }

        /// <summary>
        /// Writes the specified html document into a stream object, including any images and external style sheets.
        /// </summary>
        /// <param name="document">The document method was called against.</param>
        /// <param name="stream">A stream object into which the method writes data.</param>
        public static void SaveStream(this DispHTMLDocument document, Stream stream)
        {
            Contract.RequiresNotNull(document, nameof(document));
            Contract.RequiresNotNull(stream, nameof(stream));
            PrivateSaveStream(document, stream);
        }

        private static void PrivateSaveStream(object document, Stream stream)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IHTMLDocument2, whichever overload called it.
            var hdoc = (IHTMLDocument2)document;

            // An empty or null charset falls back to UTF-8.
            var encodingName = hdoc.charset;
            if (String.IsNullOrEmpty(encodingName)) encodingName = StringExtensions.NlsNeutral(Encoding.UTF8.WebName);

            Encoding encoding;
            // A charset name that .NET does not know also falls back to UTF-8 instead of failing
            // the save.
            try { encoding = Encoding.GetEncoding(encodingName); }
            catch (ArgumentException) { encoding = Encoding.UTF8; }

            // Only the document element's outerHTML is written. A doctype is added in front of it
            // below.
            var content = GetDocumentElement(hdoc).outerHTML;

            // The doctype is written in the same encoding as the content, and no byte order mark
            // is written. The stream's position and lifetime stay with the caller.
            stream.Write(encoding.GetBytes(StringExtensions.NlsNeutral("<!DOCTYPE html>\n")));
            stream.Write(encoding.GetBytes(content));
        }

        // Saving to file

        /// <summary>
        /// Writes the specified HTML document to a file. This is not the suggested file format, it will most likely break stuff. Use to save StyleSheet instead.
        /// </summary>
        /// <param name="document">The document method was called against.</param>
        /// <param name="path">The file path location for the saved document.</param>
        public static void SaveFile(this IHTMLDocument document, string path)
        {
            Contract.RequiresNotNull(document, nameof(document));
            Contract.RequiresNotNull(path, nameof(path));
            PrivateSaveFile(document, path);
        }

        /// <summary>
        /// Writes the specified HTML document to a file. This is not the suggested file format, it will most likely break stuff. Use to save StyleSheet instead.
        /// </summary>
        /// <param name="document">The document method was called against.</param>
        /// <param name="path">The file path location for the saved document.</param>
        public static void SaveFile(this IHTMLDocument2 document, string path)
        {
            Contract.RequiresNotNull(document, nameof(document));
            Contract.RequiresNotNull(path, nameof(path));
            PrivateSaveFile(document, path);
        }

        /// <summary>
        /// Writes the specified HTML document to a file. This is not the suggested file format, it will most likely break stuff. Use to save StyleSheet instead.
        /// </summary>
        /// <param name="document">The document method was called against.</param>
        /// <param name="path">The file path location for the saved document.</param>
        public static void SaveFile(this DispHTMLDocument document, string path)
        {
            Contract.RequiresNotNull(document, nameof(document));
            Contract.RequiresNotNull(path, nameof(path));
            PrivateSaveFile(document, path);
        }

        private static void PrivateSaveFile(object document, string path)
        {
            var persist = document as ComIPersistFile;
            Debug.Assert(persist != null, StringExtensions.NlsNeutral("The Document does not implement IPersistFile"));
            // Passing false for fRemember leaves the document's own file association unchanged by
            // this save.
            persist.Save(path, false);
        }

        // Invoke Script
        /// <summary>
        /// Invokes a scripting method (dispId 0x60020000).
        /// </summary>
        /// <param name="document">The document to invoke the script method on.</param>
        /// <param name="scriptName">Name of the script method.</param>
        /// <param name="args">Any number of arguments to be passed to the script method</param>
        /// <returns>The method's return value</returns>
        public static object InvokeScript(this IHTMLDocument document, string scriptName, params object[] args)
        {
            Contract.RequiresNotNull(document, nameof(document));
            return PrivateInvokeScript(document, document.Script, scriptName, args);
        }

        /// <summary>
        /// Invokes a scripting method (dispId 0x60020000).
        /// </summary>
        /// <param name="document">The document to invoke the script method on.</param>
        /// <param name="scriptName">Name of the script method.</param>
        /// <param name="args">Any number of arguments to be passed to the script method</param>
        /// <returns>The method's return value</returns>
        public static object InvokeScript(this DispHTMLDocument document, string scriptName, params object[] args)
        {
            Contract.RequiresNotNull(document, nameof(document));
            return PrivateInvokeScript(document, document.Script, scriptName, args);
        }

        private static object PrivateInvokeScript(object document, object script, string scriptName, params object[] args)
        {
            return PrivateInvokeScript(document, script, scriptName, DISPATCH.DISPATCH_METHOD, args);
        }

        /// <summary>
        /// All script calls end here. flags chooses between method call and property get, and
        /// ExperimentalInvoke passes both.
        /// </summary>
        private static object PrivateInvokeScript(object document, object script, string scriptName, DISPATCH flags, params object[] args)
        {
            Contract.RequiresNotEmptyOrWhiteSpace(scriptName, nameof(scriptName));
            Contract.ParameterNotUsed(document);

            // Only objects that implement IDispatchEx can be invoked. Anything else, including
            // null, throws InvalidOperationException.
            var dispatchEx = script as IDispatchEx;
            object returnValue = null;

            if (dispatchEx != null)
            {
                // The name is resolved to a dispatch id on every call; nothing is cached.
                var id = ((IDispatch)dispatchEx).GetDispId(scriptName, 0);
                EXCEPINFO exception = new EXCEPINFO();
                // A failing HRESULT from the call throws. The return value is passed out through
                // the callback.
                dispatchEx.InvokeEx(
                    id,
                    flags,
                    args,
                    result => returnValue = result,
                    ex_ => exception = ex_,
                    null)
                    .ThrowIfFailed();
            }
            else
            {
                throw new InvalidOperationException(StringExtensions.NlsNeutral("CannotInvokeScript"));
            }

            return returnValue;
        }

        /// <summary>
        /// Checks if a property with a given name exists in the specified COM object.
        /// </summary>
        /// <param name="self">The object to be checked</param>
        /// <param name="propertyName">The name of the object to find</param>
        /// <returns><true> if a property with the given name exists in the specified object; <false> if the object does not have a property with the given name.</returns>
        public static bool HasMemberNamed(object self, string propertyName)
        {
            Contract.RequiresNotNull(self, nameof(self));
            Contract.RequiresNotEmptyOrWhiteSpace(propertyName, nameof(propertyName));

            // An object that is not IDispatch returns false instead of throwing.
            if (!(self is IDispatch)) return false;
            else
            {
                Guid iid = Guid.Empty;
                string[] names = { propertyName };
                int memid = -1;
                // Name lookup uses the current thread's culture. Whether GetIDsOfNames succeeds is
                // the whole answer; the id itself is not used.
                var result = ((IDispatch)self).GetIDsOfNames(ref iid, names, 1, Thread.CurrentThread.CurrentCulture.LCID, new[] { memid });
                return result.Succeeded;
            }
        }

        /// <summary>
        /// Do not rely on this stuff, this mixtures Delegate.DynamicInvoke() with IDispatchEx.[IID_NULL] to perform stuff that probably shouldn't work at all
        /// </summary>
        public static object ExperimentalInvoke(object self, string function, params object[] args)
        {
            // No document is involved here; self is the object being called into.
            return PrivateInvokeScript(null, self, function, DISPATCH.DISPATCH_METHOD | DISPATCH.DISPATCH_PROPERTYGET, args);
        }

        /// <summary>
        /// Returns an <see cref="IEnumerable"/> given an object which is a JavaScript enumerable.
        /// </summary>
        /// <param name="self">The object to be enumerated</param>
        /// <returns>An <see cref="IEnumerable"/> object</returns>
        public static IEnumerable GetJavaScriptEnumerable(object self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            var enumerator = self as IEnumVariant;
            if (enumerator == null) throw new NotSupportedException(StringExtensions.NlsNeutral("Object does not implement COM interface IEnumVARIANT."));

            // The checks on self above do not run when this method is called. It is an iterator,
            // so they run at the first MoveNext. A null or non-IEnumVARIANT object throws only
            // when enumeration begins.
            var size = Marshal.SizeOf(typeof(Variant));
            // One VARIANT buffer is reused for every item. It is freed in the outer finally, which
            // runs when enumeration ends or the enumerator is disposed.
            var buffer = Marshal.AllocCoTaskMem(size);
            if (buffer == IntPtr.Zero) throw new OutOfMemoryException(StringExtensions.NlsNeutral("Could not allocate CoTaskMem memory for VARIANT."));
            try
            {

                // The buffer must hold an empty VARIANT before the first Next, so that the
                // VariantClear after each item acts on a valid value.
                NativeMethods.VariantInit(buffer);
                // Every enumeration resets the same COM enumerator. Two enumerations running at
                // once over one object share its position.
                enumerator.Reset();

                while (true)
                {
                    try
                    {
                        int count;
                        var hr = enumerator.Next(1, buffer, out count);
                        if (hr.Failed && hr != HRESULT.E_FAIL && count != 1) hr.ThrowException();
                        // A count of zero marks the end of the sequence, whatever HRESULT came
                        // back.
                        if (count == 0) break;

                        // The item is turned into a managed object before the finally block clears
                        // the buffer. What is yielded does not depend on the native VARIANT.
                        var item = Marshal.GetObjectForNativeVariant(buffer);

                        yield return item;
                    }
                    finally
                    {
                        // This runs after each item, also when the consumer stops early. A VARIANT
                        // that holds an interface or a string releases it here.
                        NativeMethods.VariantClear(buffer);
                    }
                }
                yield break;

            }
            finally
            {
                Marshal.FreeCoTaskMem(buffer);
            }
        }

        /// <summary>
        /// Invokes an expression created with the parser (see <seealso cref="JavaScriptParser"/>)
        /// </summary>
        /// <param name="receiver">The object to be invoked</param>
        /// <param name="expression">The expression to be processed</param>
        /// <param name="args">Arguments for methods to be invoked</param>
        /// <returns>The result</returns>
        public static object InvokeJavaScript(object receiver, string expression, params object[] args)
        {
            return InvokeJavaScript(receiver, null, expression, args);
        }

        /// <summary>
        /// Invokes an expression created with the parser (see <seealso cref="JavaScriptParser"/>)
        /// </summary>
        /// <param name="receiver">The object to be invoked</param>
        /// <param name="serviceProvider">A <see cref="ComIServiceProvider"/> instance</param>
        /// <param name="expression">The expression to be processed</param>
        /// <param name="args">Arguments for methods to be invoked</param>
        /// <returns>The result</returns>
        public static object InvokeJavaScript(this object receiver, ComIServiceProvider serviceProvider, string expression, params object[] args)
        {
            Contract.RequiresNotNull(receiver, nameof(receiver));
            Contract.RequiresNotEmptyOrWhiteSpace(expression, nameof(expression));
            // A null args array is treated as no arguments.
            if (args == null) args = Array.Empty<object>();

            // An expression is a dotted path that is walked from left to right, and each step
            // replaces receiver. A part with parentheses is a method call, and the numbers inside
            // are zero-based indexes into args. For example, "a.b(0, 2).c" reads property a, calls
            // b with args[0] and args[2], then reads property c. Because of the split on '.', an
            // argument list cannot contain dots.
            foreach (var partExpression in expression.Split('.'))
            {
                if (partExpression.Contains('('))
                {
                    var methodName = partExpression.Substring(0, partExpression.IndexOf('('));
                    // The argument text is what lies between the first '(' and the last character,
                    // which must be ')'. For "b(0,2)", methodName is "b" and argumentText is Substring(2, 6 -
                    // 1 - 2) = "0,2".
                    var argumentText = partExpression.Substring(methodName.Length + 1, partExpression.Length - methodName.Length - 2).Trim();

                    object[] resolvedArgs = null;
                    // Empty parentheses pass null arguments. An index that is not an integer
                    // throws FormatException, and one outside args throws
                    // IndexOutOfRangeException.
                    if (argumentText.Length > 0)
                    {
                        var indices = argumentText.Split(',').Select(txt => Int32.Parse(txt.Trim())).ToArray();
                        resolvedArgs = indices.Select(argIndex => args[argIndex]).ToArray();
                    }

                    // IDispatchEx is tried before IDispatch so that the service provider reaches
                    // the call.
                    var dispatchEx = receiver as IDispatchEx;
                    if (dispatchEx != null)
                    {
                        receiver = dispatchEx.InvokeMethod(methodName, serviceProvider, resolvedArgs);
                        continue;
                    }

                    var dispatch = receiver as IDispatch;
                    if (dispatch != null)
                    {
                        receiver = dispatch.InvokeMethod(methodName, resolvedArgs);
                        continue;
                    }

                    // This is reached only when the current receiver supports neither interface,
                    // for example a null result from an earlier step.
                    throw new JavaScriptException($"Could not invoke method '{methodName}' of object of type {receiver?.GetType()?.FullName}");
                }
                else
                {
                    var dispatchEx = receiver as IDispatchEx;
                    if (dispatchEx != null)
                    {
                        receiver = dispatchEx.GetProperty(partExpression, serviceProvider);
                    }
                    else
                    {
                        var dispatch = receiver as IDispatch;
                        if (dispatch != null)
                        {
                            receiver = dispatch.GetProperty(partExpression);
                        }
                        else throw new JavaScriptException($"Could not get property '{partExpression}' of object of type {receiver?.GetType()?.FullName}");
                    }
                }
            }
            return receiver;
        }
        /// <summary>
        /// See: http://msdn.microsoft.com/en-us/library/aa752574.aspx#ready_state_complete
        /// Returns if readyState indicates state complete.
        /// </summary>
        public static bool IsReady(this DispHTMLDocument self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            // The comparison ignores case, so "complete" also counts as ready.
            return StringExtensions.NlsNeutral("Complete").Equals(self.readyState, InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// See: http://msdn.microsoft.com/en-us/library/aa752574.aspx#ready_state_complete
        /// Returns if readyState indicates state complete.
        /// </summary>
        public static bool IsReady(this IHTMLDocument2 self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            return StringExtensions.NlsNeutral("Complete").Equals(self.readyState, InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Returns an element with the given string id.
        /// </summary>
        /// <param name="self">The document</param>
        /// <param name="id">The id string</param>
        /// <returns>The matching element, if any</returns>
        public static IHTMLElement GetElementById(this IHTMLDocument2 self, string id)
        {
            Contract.RequiresNotNull(self, nameof(self));
            // The document must also implement IHTMLDocument3, or the cast throws
            // InvalidCastException. No match returns whatever the engine gives for a missing id.
            return ((IHTMLDocument3)self).getElementById(id);
        }

        /// <summary>
        /// Returns an element with the given int id. The int id will be converted into an invariant culture string.
        /// </summary>
        /// <param name="self">The document</param>
        /// <param name="id">The id</param>
        /// <returns>The matching element, if any</returns>
        public static IHTMLElement GetElementById(this IHTMLDocument2 self, int id) => GetElementById(self, id.ToString(System.Globalization.CultureInfo.InvariantCulture));

        /// <summary>
        /// Returns the document element of the given document
        /// </summary>
        /// <param name="self">The document</param>
        /// <returns>The document element</returns>
        public static IHTMLElement GetDocumentElement(this IHTMLDocument2 self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            return ((IHTMLDocument3)self).documentElement;
        }

        /// <summary>
        /// Returns the window object of the document
        /// </summary>
        /// <param name="self">The document</param>
        /// <returns>The window</returns>
        public static object GetWindow(this IHTMLDocument2 self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            // The document must implement IDispatchEx. The window is read by dispatch id with no
            // service provider.
            return ((IDispatchEx)self).GetProperty(DispIdWindowObject, (ComIServiceProvider)null);
        }

        /// <summary>
        /// Returns the window object of the document in the specified type
        /// </summary>
        /// <param name="self">The document</param>
        /// <returns>The window</returns>
        public static TResult GetWindow<TResult>(this IHTMLDocument2 self)
        {
            // The cast throws if the window object is not TResult.
            return (TResult)GetWindow(self);
        }
 
        /// <summary>
        /// Creates a new display pointer object.
        /// </summary>
        /// <param name="self">The document to create the display pointer for</param>
        /// <returns>The new display pointer</returns>
        public static IDisplayPointer CreateDisplayPointer(this IHTMLDocument2 self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            return CreateDisplayPointer((IDisplayServices)self);
        }

        /// <summary>
        /// Creates a new display pointer object.
        /// </summary>
        /// <param name="self">The document to create the display pointer for</param>
        /// <returns>The new caret</returns>
        public static IDisplayPointer CreateDisplayPointer(this IDisplayServices self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            // The HRESULT from the native call is not checked here. The out value is returned as
            // it is.
            self.CreateDisplayPointer(out var ppDispPointer);
            return ppDispPointer;
        }

        /// <summary>
        /// Gets the caret object
        /// </summary>
        /// <param name="self">The document to get the caret object from</param>
        /// <returns>The new caret</returns>
        public static IHTMLCaret GetCaret(this IHTMLDocument2 self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            return GetCaret((IDisplayServices)self);
        }

        /// <summary>
        /// Gets the caret object
        /// </summary>
        /// <param name="self">The document to get the caret object from</param>
        /// <returns>The new caret</returns>
        public static IHTMLCaret GetCaret(this IDisplayServices self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.GetCaret(out var ppCaret);
            return ppCaret;
        }

        /// <summary>
        /// Gets a value indicating whether the element has flow layout
        /// </summary>
        /// <param name="self">The DisplayServices instance</param>
        /// <param name="element">The element to check</param>
        /// <returns><true> if the element has floaw layout; <false> otherwise.</returns>
        public static bool HasFlowLayout(this IDisplayServices self, IHTMLElement element)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.HasFlowLayout(element, out var hasFlow);
            // The native call reports a BOOL. Any nonzero value counts as true, here and in the
            // other Is helpers below.
            return hasFlow != 0;
        }

        /// <summary>
        /// Gets the compute style
        /// </summary>
        /// <param name="self">The DisplayServices instance</param>
        /// <param name="pointer">The markup pointer for which to gat the style</param>
        /// <returns>The computed style</returns>
        public static IHTMLComputedStyle GetComputedStyle(this IDisplayServices self, IMarkupPointer pointer)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.getComputedStyle(pointer, out var ppComputedStyle);
            return ppComputedStyle;
        }

        /// <summary>
        /// Scrolls the specified element and rectangle into view if possible.
        /// </summary>
        /// <param name="self">The display services object</param>
        /// <param name="element">The element to make visible</param>
        /// <param name="rect">The rectangle to make visible</param>
        public static void ScrollRectIntoView(this IHTMLDocument2 self, IHTMLElement element, tagRECT rect)
        {
            Contract.RequiresNotNull(self, nameof(self));
            ((IDisplayServices)self).ScrollRectIntoView(element, rect);
        }

        /// <summary>
        /// Scrolls the specified element and rectangle into view if possible.
        /// </summary>
        /// <param name="self">The display services object</param>
        /// <param name="element">The element to make visible</param>
        /// <param name="rect">The rectangle to make visible</param>
        public static void ScrollRectIntoView(this IHTMLDocument2 self, IHTMLElement element, RECT rect)
        {
            Contract.RequiresNotNull(self, nameof(self));
            ScrollRectIntoView((IDisplayServices)self, element, rect);
        }

        /// <summary>
        /// Scrolls the specified element and rectangle into view if possible.
        /// </summary>
        /// <param name="self">The display services object</param>
        /// <param name="element">The element to make visible</param>
        /// <param name="rect">The rectangle to make visible</param>
        public static void ScrollRectIntoView(this IDisplayServices self, IHTMLElement element, tagRECT rect)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.ScrollRectIntoView(element, rect);
        }

        /// <summary>
        /// Scrolls the specified element and rectangle into view if possible.
        /// </summary>
        /// <param name="self">The display services object</param>
        /// <param name="element">The element to make visible</param>
        /// <param name="rect">The rectangle to make visible</param>
        public static void ScrollRectIntoView(this IDisplayServices self, IHTMLElement element, RECT rect)
        {
            Contract.RequiresNotNull(self, nameof(self));
            // The native RECT is copied field by field into the MSHTML rectangle type, and the
            // values are not changed.
            var r = new tagRECT
            {
                left = rect.Left,
                top = rect.Top,
                right = rect.Right,
                bottom = rect.Bottom
            };
            self.ScrollRectIntoView(element, r);
        }

        /// <summary>
        /// Gets the gravitiy of a display pointer
        /// </summary>
        /// <param name="self">The display pointer</param>
        /// <returns>The display gravitiy</returns>
        public static _DISPLAY_GRAVITY GetDisplayGravity(this IDisplayPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.GetDisplayGravity(out var displayGravity);
            return displayGravity;
        }

        /// <summary>
        /// Gets the flow element of the specified display pointe
        /// </summary>
        /// <param name="self">The display pointer</param>
        /// <returns>The flow elemnt</returns>
        public static IHTMLElement GetFlowElement(this IDisplayPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.GetFlowElement(out var ppFlowElement);
            return ppFlowElement;
        }

        /// <summary>
        /// Gets information about the line on which the specified display pointer lies.
        /// </summary>
        /// <param name="self">THe display pointer for which to get the line info</param>
        /// <returns>The line information</returns>
        public static ILineInfo GetLineInfo(this IDisplayPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.GetLineInfo(out var ppLineInfo);
            return ppLineInfo;
        }

        /// <summary>
        /// Gets the gravitiy of a display pointer
        /// </summary>
        /// <param name="self">The display pointer</param>
        /// <returns>The pointer gravity</returns>
        public static _POINTER_GRAVITY GetPointerGravity(this IDisplayPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.GetPointerGravity(out var pointerGravity);
            return pointerGravity;
        }

        /// <summary>
        /// Gets a value indicating whether the specified display pointer is positioned at the first character of a line.
        /// </summary>
        /// <param name="self">The display pointer to be checked.</param>
        /// <returns><true> if the display pointer is at the first character position of a line, <false> otherwise.</returns>
        public static bool IsAtBOL(this IDisplayPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsAtBOL(out var isAtBOL);
            return isAtBOL != 0;
        }

        /// <summary>
        /// Gets a value indicating whether the specified display pointer is in an identical position to another display pointer.
        /// </summary>
        /// <param name="self">The first display pointer.</param>
        /// <param name="displayPointer">The second display pointer</param>
        /// <returns><true> if the specified displa pointer is in an identical position to another display pointer, <false> otherwise.</returns>
        public static bool IsEqualTo(this IDisplayPointer self, IDisplayPointer displayPointer)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsEqualTo(displayPointer, out var isEqualTo);
            return isEqualTo != 0;
        }

        /// <summary>
        /// Gets a value indicating whether the specified display pointer is left of another display pointer.
        /// </summary>
        /// <param name="self">The first display pointer.</param>
        /// <param name="displayPointer">The second display pointer</param>
        /// <returns><true> if the specified displa pointer is at the left of another display pointer, <false> otherwise.</returns>
        public static bool IsLeftOf(this IDisplayPointer self, IDisplayPointer displayPointer)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsLeftOf(displayPointer, out var isLeftOf);
            return isLeftOf != 0;
        }

        /// <summary>
        /// Gets a value indicating whether the specified display pointer is positioned.
        /// </summary>
        /// <param name="self">The display pointer to be checked</param>
        /// <returns><true> if the display pointer is positioned, <false> otehrwise.</returns>
        public static bool IsPositioned(this IDisplayPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsPositioned(out var isPositioned);
            return isPositioned != 0;
        }

        /// <summary>
        /// Gets a value indicating whether the specified display pointer is at the right of another display pointer.
        /// </summary>
        /// <param name="self">The first display pointer.</param>
        /// <param name="displayPointer">The second display pointer</param>
        /// <returns><true> if the specified displa pointer is to the right of another display pointer, <false> otherwise.</returns>
        public static bool IsRightOf(this IDisplayPointer self, IDisplayPointer displayPointer)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsRightOf(displayPointer, out var isRightOf);
            return isRightOf != 0;
        }

        /// <summary>
        /// Returns information about line breaks on the line at the specified display pointer.
        /// </summary>
        /// <param name="self">The display pointer for which to query the beaks.</param>
        /// <returns>A bit field that indicates whether the character at the specified display pointer is the first character of a text, element, or site break, as defined in the <see cref="BREAK_CONDITION"/> enumeration.</returns>
        public static int QueryBreaks(this IDisplayPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.QueryBreaks(out var breaks);
            return (int)breaks;
        }

        // IMarkupServices
        /// <summary>
        /// Creates a markup container object and associates it with a CDoc object in the Trident object model.
        /// </summary>
        /// <param name="self">The markup services object</param>
        /// <returns>The markup container object</returns>
        public static IMarkupContainer2 CreateMarkupContainer(this IMarkupServices2 self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.CreateMarkupContainer(out var markupContainer);
            // The container is cast to IMarkupContainer2, which throws InvalidCastException if the
            // engine's object does not support it.
            return (IMarkupContainer2)markupContainer;
        }

        /// <summary>
        /// Creates a markup pointer object.
        /// </summary>
        /// <param name="self">The document to create the markup pointer for</param>
        /// <returns>The new markup pointer</returns>
        public static IMarkupPointer2 CreateMarkupPointer(this IHTMLDocument2 self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            return CreateMarkupPointer((IMarkupServices)self);
        }

        /// <summary>
        /// Creates a markup pointer object.
        /// </summary>
        /// <param name="self">The document to create the markup pointer for</param>
        /// <returns>The new markup pointer</returns>
        public static IMarkupPointer2 CreateMarkupPointer(this IMarkupServices self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.CreateMarkupPointer(out var ppMarkupPointer);
            // As above, the cast to IMarkupPointer2 throws if the pointer does not support that
            // interface.
            return (IMarkupPointer2)ppMarkupPointer;
        }

        /// <summary>
        /// Creates an unattached copy of the specified element.
        /// </summary>
        /// <param name="self">The markup services object</param>
        /// <param name="element">The element to clone</param>
        /// <returns>The cloned element</returns>
        public static IHTMLElement CloneElement(this IMarkupServices self, IHTMLElement element)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.CloneElement(element, out var newElement);
            return newElement;
        }

        /// <summary>
        /// Gets the element tag id of an element in the specified markup container.
        /// </summary>
        /// <param name="self">The markup services object</param>
        /// <param name="element">The element to be inspected</param>
        /// <returns>An tag id from the <see cref="_ELEMENT_TAG_ID"/> enumeration</returns>
        public static _ELEMENT_TAG_ID GetElementTagId(this IMarkupServices self, IHTMLElement element)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.GetElementTagId(element, out var tagId);
            return tagId;
        }

        /// <summary>
        /// Gets the name of the tag ID passed to it.
        /// </summary>
        /// <param name="self">The markup services object</param>
        /// <param name="element">The tag id to be translated</param>
        /// <returns>The name of the tag id</returns>
        public static string GetNameForTagID(this IMarkupServices self, _ELEMENT_TAG_ID element)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.GetNameForTagID(element, out var name);
            return name;
        }

        /// <summary>
        /// Gets the element tag name of the supplied element.
        /// </summary>
        /// <param name="self">The markup services object</param>
        /// <param name="element">The tag name to be translated</param>
        /// <returns>The tag id of the tag name</returns>
        public static _ELEMENT_TAG_ID GetTagIDForName(this IMarkupServices self, string element)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.GetTagIDForName(element, out var tagId);
            return tagId;
        }

        /// <summary>
        /// Gets a value indicating whether the specified object is scoped.
        /// </summary>
        /// <param name="self">The markup services object</param>
        /// <param name="element">The object to evaluate</param>
        /// <returns><true> if the specified object can act as a scoping element for search ranges, <false> otherwise</returns>
        public static bool IsScopedElement(this IMarkupServices self, IHTMLElement element)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsScopedElement(element, out var pfScoped);
            return pfScoped != 0;
        }

        /// <summary>
        /// Gets a value that indicates whether the specified markup pointer has cling.
        /// </summary>
        /// <param name="self">The markup pointer to be evaluated</param>
        /// <returns>A value from the <see cref="_POINTER_GRAVITY"/>enumeration that specifies the gravity of the specified markup pointer</returns>
        public static int Cling(this IMarkupPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.Cling(out var cling);
            return cling;
        }

        /// <summary>
        /// Gets the element that is acting as the current scope of the specified markup pointer.
        /// </summary>
        /// <param name="self">The markup pointer object.</param>
        /// <returns>If the method succeeds, the object returned in <i>ppElement</i> provides access to the scoped element at the position of this markup pointer.</returns>
        public static IHTMLElement CurrentScope(this IMarkupPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.CurrentScope(out var element);
            return element;
        }

        /// <summary>
        /// Gets the container of the specified markup pointer.
        /// </summary>
        /// <param name="self">The markup pointer of which to get the container</param>
        /// <returns>If the method succeeds, the object returned in <i>ppContainer</i> provides access to the markup container object that the markup pointer is in.</returns>
        public static IMarkupContainer2 GetContainer(this IMarkupPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.GetContainer(out var container);
            return (IMarkupContainer2)container;
        }

        /// <summary>
        /// Gets the markup position of the specified markup pointer.
        /// </summary>
        /// <param name="self">The markup pointer to check</param>
        /// <returns>If this method succeeds, it returns the order of the insertion point in <i>pMarkupPosition</i>.</returns>
        public static int GetMarkupPosition(this IMarkupPointer2 self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.GetMarkupPosition(out var markupPosition);
            return markupPosition;
        }

        /// <summary>
        /// Gets the gravity fo the specified pointer.
        /// </summary>
        /// <param name="self">The markup pointer to check</param>
        /// <returns>A value from the enumeration indicating the gravity of the pointer.</returns>
        public static _POINTER_GRAVITY Gravity(this IMarkupPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.Gravity(out var gravity);
            return gravity;
        }

        /// <summary>
        /// Gets the owning document of the specified markup pointer.
        /// </summary>
        /// <param name="self">The markup pointer to check</param>
        /// <returns>If the method succeeds, the object returned in <i>ppDoc</i> provides access to the document object containing the specified markup pointer.</returns>
        public static IHTMLDocument2 OwningDoc(this IMarkupPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.OwningDoc(out var document);
            return document;
        }

        /// <summary>
        /// Gets a value indicating whether the specified markup position is at the end of a word.
        /// </summary>
        /// <param name="self">The markup position</param>
        /// <returns><true> if the position is at the end of a word, <false> otherwise.</returns>
        public static bool IsAtWordBreak(this IMarkupPointer2 self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsAtWordBreak(out var isAtWordBreak);
            return isAtWordBreak != 0;
        }

        /// <summary>
        /// Gets a value that indicates whether the specified markup pointer is in an identical position to another markup pointer.
        /// </summary>
        /// <param name="self">The first markup pointer</param>
        /// <param name="markupPointer">The second markup pointer</param>
        /// <returns><true> if the specified markup pointer is in an identical position to another markup pointer, <false> otherwise.</returns>
        public static bool IsEqualTo(this IMarkupPointer self, IMarkupPointer markupPointer)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsEqualTo(markupPointer, out var isEqualTo);
            return isEqualTo != 0;
        }

        /// <summary>
        /// Gets a Boolean value that indicates whether the specified markup position is inside the boundary of a URL.
        /// </summary>
        /// <param name="self">The first markup pointer</param>
        /// <param name="markupPointer">The second markup pointer</param>
        /// <returns><true> if the specified markup position is inside the boundary of a URL, <false> otherwise.</returns>
        public static bool IsInsideURL(this IMarkupPointer2 self, IMarkupPointer markupPointer)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsInsideURL(markupPointer, out var isInsideURL);
            return isInsideURL != 0;
        }

        /// <summary>
        /// Gets a value that indicates whether the insertion point of the specified markup pointer is to the left of another markup pointer.
        /// </summary>
        /// <param name="self">The first markup pointer</param>
        /// <param name="markupPointer">The second markup pointer</param>
        /// <returns><true> if the specified markup pointer is to the left of another markup pointer, <false> otherwise.</returns>
        public static bool IsLeftOf(this IMarkupPointer self, IMarkupPointer markupPointer)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsLeftOf(markupPointer, out var isLeftOf);
            return isLeftOf != 0;
        }

        /// <summary>
        /// Gets a value that indicates whether the insertion point of the specified markup pointer is to the left or in an identical position to another markup pointer.
        /// </summary>
        /// <param name="self">The first markup pointers</param>
        /// <param name="markupPointer">The second markup pointer</param>
        /// <returns><true> if the insertion point of the specified markup pointer is to the left of the specified markup pointer or in an identical position, <false> otherwise.</returns>
        public static bool IsLeftOfOrEqualTo(this IMarkupPointer self, IMarkupPointer markupPointer)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsLeftOfOrEqualTo(markupPointer, out var isLeftOfOrEqualTo);
            return isLeftOfOrEqualTo != 0;
        }

        /// <summary>
        /// Gets a value that indicates whether the insertion point of the specified markup pointer is to the right of another markup pointer.
        /// </summary>
        /// <param name="self">The first markup pointer</param>
        /// <param name="markupPointer">The second markup pointer</param>
        /// <returns><true> if the specified markup pointer is to the right of another markup pointer, <false> otherwise.</returns>
        public static bool IsRightOf(this IMarkupPointer self, IMarkupPointer markupPointer)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsRightOf(markupPointer, out var isRightOf);
            return isRightOf != 0;
        }

        /// <summary>
        /// Gets a value that indicates whether the insertion point of the specified markup pointer is to the right of or in an identical position to another markup pointer.
        /// </summary>
        /// <param name="self">The first markup pointer</param>
        /// <param name="markupPointer">The second markup pointer</param>
        /// <returns><true> if the insertion point of the specified markup pointer is to the right of or in an identical position to another markup pointer, <false> otherwise.</returns>
        public static bool IsRightOfOrEqualTo(this IMarkupPointer self, IMarkupPointer markupPointer)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsRightOfOrEqualTo(markupPointer, out var isRightOfOrEqualTo);
            return isRightOfOrEqualTo != 0;
        }

        /// <summary>
        /// Gets a value indicating whether the specified markup pointer is positioned.
        /// </summary>
        /// <param name="self">The markup pointer to be checked</param>
        /// <returns><true> if the specified markup pointer is positioned, <false> otherwise.</returns>
        public static bool IsPositioned(this IMarkupPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsPositioned(out var isPositioned);
            return isPositioned != 0;
        }

        /// <summary>
        /// Walks the DOM to the left, one object at a time
        /// </summary>
        /// <param name="self">The markup pointer object</param>
        /// <returns>An enumerable object that returns information about each markup element as it is being walked over</returns>
        public static IEnumerable<MarkupInfo> NavigateLeft(this IMarkupPointer2 self) => NavigateLeft((IMarkupPointer)self);

        /// <summary>
        /// Walks the DOM to the left, one object at a time
        /// </summary>
        /// <param name="self">The markup pointer object</param>
        /// <returns>An enumerable object that returns information about each markup element as it is being walked over</returns>
        public static IEnumerable<MarkupInfo> NavigateLeft(this IMarkupPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            // The walk is lazy and moves the caller's own pointer one step for each item read.
            // Stopping early leaves the pointer at the last item yielded. It ends when the engine
            // reports no further context, at the start of the markup.
            while (true)
            {
                // cch is reset to -1 before every step, because the call overwrites it with the
                // count for that step.
                int cch = -1;
                _MARKUP_CONTEXT_TYPE type;
                IHTMLElement elem;
                self.left(1, out type, out elem, ref cch, null);
                if (type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_None) break;
                yield return new MarkupInfo(type, elem, cch);
                // The element reference is dropped so the loop does not hold the last element
                // while it waits for the next MoveNext.
                elem = null;
            }
        }

        /// <summary>
        /// Walks the DOM to the right, one object at a time
        /// </summary>
        /// <param name="self">The markup pointer object</param>
        /// <returns>An enumerable object that returns information about each markup element as it is being walked over</returns>
        public static IEnumerable<MarkupInfo> NavigateRight(this IMarkupPointer2 self) => NavigateRight((IMarkupPointer)self);
        /// <summary>
        /// Walks the DOM to the right, one object at a time
        /// </summary>
        /// <param name="self">The markup pointer object</param>
        /// <returns>An enumerable object that returns information about each markup element as it is being walked over</returns>
        public static IEnumerable<MarkupInfo> NavigateRight(this IMarkupPointer self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            // This is the same lazy walk as NavigateLeft, moving the pointer toward the end of the
            // markup.
            while (true)
            {
                int cch = -1;
                _MARKUP_CONTEXT_TYPE type;
                IHTMLElement elem;
                self.right(1, out type, out elem, ref cch, null);
                if (type == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_None) break;
                yield return new MarkupInfo(type, elem, cch);
                // The element reference is dropped so the loop does not hold the last element
                // while it waits for the next MoveNext.
                elem = null;
            }
        }

        /// <summary>
        /// Examines the element that is immediately to the left of this markup pointer position.
        /// </summary>
        /// <param name="self">The markup pointer object</param>
        /// <returns>A <see cref="MarkupInfo"/> structure</returns>
        public static MarkupInfo ExamineLeft(this IMarkupPointer2 self) => ExamineLeft((IMarkupPointer)self);

        /// <summary>
        /// Examines the element that is immediately to the left of this markup pointer position.
        /// </summary>
        /// <param name="self">The markup pointer object</param>
        /// <returns>A <see cref="MarkupInfo"/> structure</returns>
        public static MarkupInfo ExamineLeft(this IMarkupPointer self)
        {
            // Passing move = false only examines the left neighbour; the pointer stays where it
            // is.
            return Left(self, false, -1);
        }

        /// <summary>
        /// Examines the element that is immediately to the right of this markup pointer position.
        /// </summary>
        /// <param name="self">The markup pointer object</param>
        /// <returns>A <see cref="MarkupInfo"/> structure</returns>
        public static MarkupInfo ExamineRight(this IMarkupPointer2 self) => ExamineRight((IMarkupPointer)self);

        /// <summary>
        /// Examines the element that is immediately to the right of this markup pointer position.
        /// </summary>
        /// <param name="self">The markup pointer object</param>
        /// <returns>A <see cref="MarkupInfo"/> structure</returns>
        public static MarkupInfo ExamineRight(this IMarkupPointer self)
        {
            // Passing move = false only examines the right neighbour; the pointer stays where it
            // is.
            return Right(self, false, -1);
        }

        /// <summary>
        /// Moves the pointer characterwise (unicode code page) to the left.
        /// </summary>
        /// <param name="self">The markup pointer object</param>
        /// <param name="cch">Specifies how many characters to move the pointer. The limit is the character length of the associated markup tree. If -1 is supplied, the pointer is moved one word</param>
        /// <returns>A <see cref="MarkupInfo"/> structure</returns>
        public static MarkupInfo MoveLeft(this IMarkupPointer2 self, int cch) => MoveLeft((IMarkupPointer)self, cch);

        /// <summary>
        /// Moves the pointer characterwise (unicode code page) to the left.
        /// </summary>
        /// <param name="self">The markup pointer object</param>
        /// <param name="cch">Specifies how many characters to move the pointer. The limit is the character length of the associated markup tree. If -1 is supplied, the pointer is moved one word</param>
        /// <returns>A <see cref="MarkupInfo"/> structure</returns>
        public static MarkupInfo MoveLeft(this IMarkupPointer self, int cch)
        {
            // Passing move = true moves the pointer; cch is returned updated in the result.
            return Left(self, true, cch);
        }

        /// <summary>
        /// Moves the pointer characterwise (unicode code page) to the right.
        /// </summary>
        /// <param name="self">The markup pointer object</param>
        /// <param name="cch">Specifies how many characters to move the pointer. The limit is the character length of the associated markup tree. If -1 is supplied, the pointer is moved one word</param>
        /// <returns>A <see cref="MarkupInfo"/> structure</returns>
        public static MarkupInfo MoveRight(this IMarkupPointer2 self, int cch) => MoveRight((IMarkupPointer)self, cch);

        /// <summary>
        /// Moves the pointer characterwise (unicode code page) to the right.
        /// </summary>
        /// <param name="self">The markup pointer object</param>
        /// <param name="cch">Specifies how many characters to move the pointer. The limit is the character length of the associated markup tree. If -1 is supplied, the pointer is moved one word</param>
        /// <returns>A <see cref="MarkupInfo"/> structure</returns>
        public static MarkupInfo MoveRight(this IMarkupPointer self, int cch)
        {
            // Passing move = true moves the pointer; cch is returned updated in the result.
            return Right(self, true, cch);
        }

        private static MarkupInfo Left(this IMarkupPointer2 self, bool move, int cch) => Left((IMarkupPointer)self, move, cch);

        private static MarkupInfo Left(this IMarkupPointer self, bool move, int cch)
        {
            _MARKUP_CONTEXT_TYPE type;
            IHTMLElement elem;
            // 0 examines and 1 moves. cch goes in as a limit and comes back as what the engine
            // reports for that step.
            self.left(move ? 1 : 0, out type, out elem, ref cch, null);
            return new MarkupInfo(type, elem, cch);
        }

        private static MarkupInfo Right(this IMarkupPointer2 self, bool move, int cch) => Right((IMarkupPointer)self, move, cch);

        private static MarkupInfo Right(this IMarkupPointer self, bool move, int cch)
        {
            _MARKUP_CONTEXT_TYPE type;
            IHTMLElement elem;
            // 0 examines and 1 moves. cch goes in as a limit and comes back as what the engine
            // reports for that step.
            self.right(move ? 1 : 0, out type, out elem, ref cch, null);
            return new MarkupInfo(type, elem, cch);
        }

        /// <summary>
        /// Obtains segments contained in the current selection.
        /// </summary>
        /// <param name="self">The document that created this ISelectionServices object.</param>
        /// <returns>A list of segments</returns>
        public static IEnumerable<ISegment> GetSelectionSegments(this IHTMLDocument2 self)
        {
            _SELECTION_TYPE type;
            return GetSelectionSegments(self, out type);
        }

        /// <summary>
        /// Obtains segments contained in the current selection.
        /// </summary>
        /// <param name="self">The document that created this ISelectionServices object.</param>
        /// <param name="type">This method retrieves one of the _SELECTION_TYPE values flagging the selection type.</param>
        /// <returns>A list of segments</returns>
        public static IEnumerable<ISegment> GetSelectionSegments(this IHTMLDocument2 self, out _SELECTION_TYPE type)
        {
            Contract.RequiresNotNull(self, nameof(self));
            // The selection is reached through the editing services. The document itself is passed
            // as the markup container whose selection is wanted.
            IHTMLEditServices editServices = GetEditingServices(self);

            var markupContainer = (IMarkupContainer)self;
            editServices.GetSelectionServices(markupContainer, out var selectionServices);

            var segmentList = (ISegmentList)selectionServices;

            // The selection type is read now, before the lazy segment sequence is returned. type
            // is therefore set even if the caller never enumerates.
            segmentList.GetType(out type);

            return GetSegments(segmentList);
        }

        /// <summary>
        /// Enumerates all segments contained in the current <see cref="ISegmentList"/>
        /// </summary>
        /// <param name="self">The list of segments to be looked up</param>
        /// <returns>The segments in the list</returns>
        public static IEnumerable<ISegment> GetSegments(this ISegmentList self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            // GetSegments is an iterator, so nothing here runs until enumeration starts. An empty
            // list yields nothing and creates no iterator.
            self.IsEmpty(out var isEmpty);
            if (isEmpty != 0) yield break;
            self.CreateIterator(out var tmpSegmentListIterator);
            // The iterator is cast to the project's own interface declaration so its HRESULTs can
            // be checked.
            var segmentListIterator = (Internals.Html.ISegmentListIterator)tmpSegmentListIterator;
            var hr = segmentListIterator.First();
            hr.ThrowIfFailed();
            hr = segmentListIterator.IsDone();
            // IsDone returns S_OK when the iteration is finished. Any other code continues the
            // loop.
            while (hr != HRESULT.S_OK)
            {
                hr = segmentListIterator.Current(out var segment);
                hr.ThrowIfFailed();
                yield return segment;
                hr = segmentListIterator.Advance();
                hr.ThrowIfFailed();
                hr = segmentListIterator.IsDone();
                hr.ThrowIfFailed();
                // The segment reference is dropped before the next step so the loop does not hold
                // it.
                segment = null;
            }
        }

        /// <summary>
        /// Gets the caret direction
        /// </summary>
        /// <param name="self">The caret for which to get the direction</param>
        /// <returns>The direction of the caret</returns>
        public static _CARET_DIRECTION GetCaretDirection(this IHTMLCaret self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.GetCaretDirection(out var direction);
            return direction;
        }

        /// <summary>
        /// Gets the location of the caret
        /// </summary>
        /// <param name="self">The caret for which to get the location</param>
        /// <param name="translate">If <true>, the coordinates will be given in screen coordinates, otherwise relative to the document coordinates</true></param>
        /// <returns>The coordinates of the top left corner of the caret in screen coordinates</returns>
        public static POINT GetLocation(this IHTMLCaret self, bool translate)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.GetLocation(out var point, translate ? 1 : 0);
            // A nonzero flag asks the engine for screen coordinates; zero gives document
            // coordinates.
            return new POINT(point.x, point.y);
        }

        /// <summary>
        /// Determines whether the caret is visible at the current screen location.
        /// </summary>
        /// <param name="self">The caret to be checked</param>
        /// <returns><true> if the caret is visible, <false> otherwise</true></returns>
        public static bool IsVisible(this IHTMLCaret self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.IsVisible(out var isVisible);
            return isVisible != 0;
        }

        /// <summary>
        /// Highlights the specified HTML range
        /// </summary>
        /// <param name="self">The document in which the HTML range is located</param>
        /// <param name="range">The range to be highlighted</param>
        /// <param name="style">The HTML rendering style to apply</param>
        /// <returns>The segment object representing the highlighted region</returns>
        public static IHighlightSegment HighlightHtmlRage(this IHTMLDocument2 self, HtmlRange range, IHTMLRenderStyle style)
        {
            Contract.RequiresNotNull(self, nameof(self));
            // The range ends are turned into markup pointers. If either one cannot be made, no
            // highlight is added and null is returned.
            var startPointer = HtmlTextLocationExtensions.GetMarkupPointer(self, range.Start);
            var endPointer = HtmlTextLocationExtensions.GetMarkupPointer(self, range.End);
            return self.HighlightHtmlRage(startPointer, endPointer, style);
        }

        /// <summary>
        /// Highlights the specified HTML range
        /// </summary>
        /// <param name="self">The document in which the HTML range is located</param>
        /// <param name="start">The start markup pointer</param>
        /// <param name="end">The end markup pointer</param>
        /// <param name="style">The HTML rendering style to apply</param>
        /// <returns>The segment object representing the highlighted region</returns>
        public static IHighlightSegment HighlightHtmlRage(this IHTMLDocument2 self, IMarkupPointer start, IMarkupPointer end, IHTMLRenderStyle style)
        {
            Contract.RequiresNotNull(self, nameof(self));
            // A null pointer returns null instead of throwing.
            if (start == null || end == null) return null;
            // Highlights are placed with display pointers, so each markup pointer is copied into a
            // new display pointer first.
            var startDisplay = self.CreateDisplayPointer();
            startDisplay.MoveToMarkupPointer(start, null);
            var endDisplay = self.CreateDisplayPointer();
            endDisplay.MoveToMarkupPointer(end, null);

            var renderingServices = (IHighlightRenderingServices)self;
            // The segment stays in the document until it is passed to UnhighlightSegment.
            renderingServices.AddSegment(startDisplay, endDisplay, style, out var segment);
            return segment;
        }

        /// <summary>
        /// Unhighlights the specified segment
        /// </summary>
        /// <param name="self">The document in which the segment is located</param>
        /// <param name="segment">The segment object</param>
        public static void UnhighlightSegment(this IHTMLDocument2 self, IHighlightSegment segment)
        {
            Contract.RequiresNotNull(self, nameof(self));
            // A null segment does nothing, so a failed highlight can be passed here directly.
            if (segment == null) return;

            var renderingServices = (IHighlightRenderingServices)self;
            renderingServices.RemoveSegment(segment);
        }

        /// <summary>
        /// Gets the IHTMLEditServices from the document
        /// </summary>
        /// <param name="self">The document from which to get the services</param>
        /// <returns>The editing services</returns>
        public static IHTMLEditServices2 GetEditingServices(this IHTMLDocument2 self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            var sp = (ComIServiceProvider)self;
            var serviceId = Extensions.SID_SHTMLEditServices;
            var interfaceId = typeof(IHTMLEditServices).GUID;
            IntPtr ptr;
            // The service is asked for by its service id and the IHTMLEditServices IID. A failing
            // HRESULT throws.
            sp.QueryService(ref serviceId, ref interfaceId, out ptr).ThrowIfFailed();
            // The cast to IHTMLEditServices2 asks the COM object for that interface and throws if
            // it is not supported.
            try
            {
                return (IHTMLEditServices2)Marshal.GetObjectForIUnknown(ptr);
            }
            finally
            {
                Marshal.Release(ptr);
            }
        }

        /// <summary>
        /// Converts a <see cref="Rect"/> to a <see cref="RENVETIX.ElsaTia.Native.RECT"/>. Both structs are conform, the native one is faster since it has no IEquatable implementation and provides a number of helper methods.
        /// </summary>
        /// <param name="rect">The Rect to be converted</param>
        /// <returns>The native RECT object</returns>
        public static RECT ToRECT(this Rect rect) => new RECT
        {
            Top = DoubleToInt(rect.Y),
            Left = DoubleToInt(rect.X),
            Bottom = DoubleToInt(rect.Bottom),
            Right = DoubleToInt(rect.Right)
        };

        /// <summary>
        /// Rounds half away from zero. For example 2.5 gives 3, -2.5 gives -3, 2.4 gives 2 and 0
        /// gives 0.
        /// </summary>
        private static int DoubleToInt(double val) => val > 0 ? (int)(val + 0.5) : (int)(val - 0.5);

        /// <summary>
        /// Converts a <see cref="RENVETIX.ElsaTia.Native.RECT"/> to a <see cref="Rect"/>. Both structs are conform, the native one is faster since it has no IEquatable implementation and provides a number of helper methods.
        /// </summary>
        /// <param name="rc">The native RECT to be converted</param>
        /// <returns>The WPF Rect object</returns>
        public static Rect ToRect(this RECT rc) => new Rect(rc.Left, rc.Top, rc.Width, rc.Height);

        /// <summary>
        /// Converts a .NET system point to a native MSHTML point
        /// </summary>
        /// <param name="self">The point to convert</param>
        /// <returns>The converted point</returns>
        public static tagPOINT ToMshtmlPoint(this Point self) => new tagPOINT { x = (int)MathExtensions.Round(self.X), y = (int)MathExtensions.Round(self.Y) };

        /// <summary>
        /// Retrieves the referenced object, if still alive.
        /// </summary>
        /// <typeparam name="TTarget">Type of the target object</typeparam>
        /// <param name="self">The weak reference object to be processed</param>
        /// <returns>The object or null</returns>
        public static TTarget GetTarget<TTarget>(this WeakReference<TTarget> self) where TTarget : class
        {
            Contract.RequiresNotNull(self, nameof(self));
            TTarget target;
            // Returns null once the target has been collected.
            return self.TryGetTarget(out target) ? target : null;
        }

        /// <summary>
        /// Builds the native mouse message for a WPF button event so it can be passed on to the
        /// window hwnd. Events other than down and up, and unknown buttons, give a default MSG
        /// whose message is 0, and callers can test for that.
        /// </summary>
        public static MSG GetMSG(this MouseButtonEventArgs e, IntPtr hwnd)
        {
            WindowMessage message = (WindowMessage)0;
            int HIWORD = 0;

            if (e.RoutedEvent == Mouse.MouseDownEvent || e.RoutedEvent == Mouse.PreviewMouseDownEvent) {
                // Only a ClickCount of exactly 2 maps to a double-click message. A third click in
                // a row maps to a plain button-down.
                if (e.ClickCount == 2)
                {
                    switch (e.ChangedButton)
                    {
                        case MouseButton.Left:
                            message = WindowMessage.WM_LBUTTONDBLCLK;
                            break;
                        case MouseButton.Middle:
                            message = WindowMessage.WM_MBUTTONDBLCLK;
                            break;
                        case MouseButton.Right:
                            message = WindowMessage.WM_RBUTTONDBLCLK;
                            break;
                        case MouseButton.XButton1:
                            message = WindowMessage.WM_XBUTTONDBLCLK;
                            // For X buttons the high word of wParam names which button, 1 or 2, as
                            // the native X button messages expect.
                            HIWORD = 1;
                            break;
                        case MouseButton.XButton2:
                            message = WindowMessage.WM_XBUTTONDBLCLK;
                            HIWORD = 2;
                            break;
                    }
                }
                else
                {
                    switch (e.ChangedButton)
                    {
                        case MouseButton.Left:
                            message = WindowMessage.WM_LBUTTONDOWN;
                            break;
                        case MouseButton.Middle:
                            message = WindowMessage.WM_MBUTTONDOWN;
                            break;
                        case MouseButton.Right:
                            message = WindowMessage.WM_RBUTTONDOWN;
                            break;
                        case MouseButton.XButton1:
                            message = WindowMessage.WM_XBUTTONDOWN;
                            HIWORD = 1;
                            break;
                        case MouseButton.XButton2:
                            message = WindowMessage.WM_XBUTTONDOWN;
                            HIWORD = 2;
                            break;
                    }
                }
            }
            else if (e.RoutedEvent == Mouse.MouseUpEvent || e.RoutedEvent == Mouse.PreviewMouseUpEvent)
            {
                // Button-up never has a double-click form; the click count is ignored here.
                switch (e.ChangedButton)
                {
                    case MouseButton.Left:
                        message = WindowMessage.WM_LBUTTONUP;
                        break;
                    case MouseButton.Middle:
                        message = WindowMessage.WM_MBUTTONUP;
                        break;
                    case MouseButton.Right:
                        message = WindowMessage.WM_RBUTTONUP;
                        break;
                    case MouseButton.XButton1:
                        message = WindowMessage.WM_XBUTTONUP;
                        HIWORD = 1;
                        break;
                    case MouseButton.XButton2:
                        message = WindowMessage.WM_XBUTTONUP;
                        HIWORD = 2;
                        break;
                }
            }

            if (message == (WindowMessage)0) return new MSG();

            MouseKey wParam = 0;
            // Button states are those reported with the event. On a button-up, the released button
            // is no longer marked as pressed.
            if (e.LeftButton == MouseButtonState.Pressed) wParam |= MouseKey.MK_LBUTTON;
            if (e.MiddleButton == MouseButtonState.Pressed) wParam |= MouseKey.MK_MBUTTON;
            if (e.RightButton == MouseButtonState.Pressed) wParam |= MouseKey.MK_RBUTTON;
            if (e.XButton1 == MouseButtonState.Pressed) wParam |= MouseKey.MK_XBUTTON1;
            if (e.XButton2 == MouseButtonState.Pressed) wParam |= MouseKey.MK_XBUTTON2;

            // Only Shift and Control are added; the mouse key flags have no bit for Alt.
            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)) wParam |= MouseKey.MK_SHIFT;
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) wParam |= MouseKey.MK_CONTROL;

            MSG dmsg = new MSG();
            dmsg.hwnd = hwnd;
            dmsg.message = (int)message;
            // The X button number goes into the high word and the key flags into the low word. For
            // example, XButton2 puts 2 << 16 = 0x20000 ORed with the flags.
            dmsg.wParam = (IntPtr)(HIWORD << 16 | (int)wParam);
            // The time is that of the last message retrieved on this thread, not the time of the
            // WPF event itself.
            dmsg.time = NativeApi.GetMessageTime();

            POINT pos;
            // When the mouse target is a UIElement, the position comes from WPF and is converted
            // to rounded screen pixels. Otherwise the cursor position of the last message is used.
            if (e.MouseDevice.Target is UIElement tgt)
            {
                var rtmp = e.MouseDevice.GetPosition(tgt);
                rtmp = tgt.PointToScreen(rtmp);
                pos = new POINT((int)MathExtensions.Round(rtmp.X), (int)MathExtensions.Round(rtmp.Y));
            }
            else
            {
                pos = NativeApi.GetMessagePos().ToPOINT();
            }
            var abspos = pos;
            // lParam holds coordinates relative to the client area of hwnd, while pt stays in
            // screen coordinates, as in a native message.
            NativeApi.ScreenToClient(hwnd, ref abspos);
            dmsg.lParam = (IntPtr)NativeExtensions.ToWORD(abspos);
            dmsg.pt_x = pos.X;
            dmsg.pt_y = pos.Y;

            return dmsg;
        }
    }
}

/*
 * Loads HTML into AngleSharp documents. Each OpenDocumentAsync overload builds a virtual-response
 * action from an optional caller action plus any content, address and a 200 status, then opens it
 * in a new browsing context with CSS support and a RenderDevice. The ParseHtmlDocument overloads
 * block on that task. CreateDocument makes a blank document with a doctype in its own context.
 */
using AngleSharp;
using AngleSharp.Css.Parser;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using AngleSharp.Io;
using static RENVETIX.ElsaTia.Common.Contract;
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{

    internal static class Utilities
    {
        #region Public Methods and Operators
        public static IHtmlDocument ParseHtmlDocument(Stream htmlStream, string url)
        {
            RequiresNotNull(htmlStream, "htmlStream");

            // Blocks until loading finishes; failures arrive as the task's AggregateException. The
            // cast requires the loaded document to be an HTML document.
            return (IHtmlDocument)OpenDocumentAsync(htmlStream, url).GetResult();
        }

        public static IHtmlDocument ParseHtmlDocument(Stream htmlStream, Url url)
        {
            RequiresNotNull(htmlStream, "htmlStream");

            return (IHtmlDocument)OpenDocumentAsync(htmlStream, url).GetResult();
        }

        public static IHtmlDocument ParseHtmlDocument(Stream htmlStream, Uri url)
        {
            RequiresNotNull(htmlStream, "htmlStream");

            return (IHtmlDocument)OpenDocumentAsync(htmlStream, url).GetResult();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Waits on the calling thread through Task.Result, which blocks until the task completes.
        /// </summary>
        private static TResult GetResult<TResult>(this Task<TResult> self)
        {
            return self.Result;
        }
        #endregion

        #region Other Methods
        /// <summary>
        /// The caller's action runs first, then content, address and status are applied after it in
        /// that order.
        /// </summary>
        public static Task<IDocument> OpenDocumentAsync(Stream htmlStream, Uri url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
        {
            return OpenDocumentAsync(
                request
                .WithContent(htmlStream)
                .WithAddress(url)
                .WithSuccess(), 
                cancel);
        }

        public static Task<IDocument> OpenDocumentAsync(Stream htmlStream, Url url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
        {
            return OpenDocumentAsync(
                request
                .WithContent(htmlStream)
                .WithAddress(url)
                .WithSuccess(),
                cancel);
        }

        public static Task<IDocument> OpenDocumentAsync(Stream htmlStream, string url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
        {
            return OpenDocumentAsync(
                request
                .WithContent(htmlStream)
                .WithAddress(url)
                .WithSuccess(),
                cancel);
        }

        public static Task<IDocument> OpenDocumentAsync(string html, Uri url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
        {
            return OpenDocumentAsync(
                request
                .WithContent(html)
                .WithAddress(url)
                .WithSuccess(),
                cancel);
        }

        public static Task<IDocument> OpenDocumentAsync(string html, Url url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
        {
            return OpenDocumentAsync(
                request
                .WithContent(html)
                .WithAddress(url)
                .WithSuccess(),
                cancel);
        }

        public static Task<IDocument> OpenDocumentAsync(string html, string url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
        {
            return OpenDocumentAsync(
                request
                .WithContent(html)
                .WithAddress(url)
                .WithSuccess(),
                cancel);
        }

        /// <summary>
        /// These URL-only overloads set no content on the response.
        /// </summary>
        public static Task<IDocument> OpenDocumentAsync(Uri url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
        {
            return OpenDocumentAsync(
                request
                .WithAddress(url)
                .WithSuccess(),
                cancel);
        }

        public static Task<IDocument> OpenDocumentAsync(Url url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
        {
            return OpenDocumentAsync(
                request
                .WithAddress(url)
                .WithSuccess(),
                cancel);
        }

        public static Task<IDocument> OpenDocumentAsync(string url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
        {
            return OpenDocumentAsync(
                request
                .WithAddress(url)
                .WithSuccess(),
                cancel);
        }

        /// <summary>
        /// Null content leaves the chain unchanged, so a null string sets no body.
        /// </summary>
        private static Action<VirtualResponse> WithContent(this Action<VirtualResponse> self, string html)
        {
            return html == null ? self : self.With(request => request.Content(html));
        }

        private static Action<VirtualResponse> WithContent(this Action<VirtualResponse> self, Stream htmlStream)
        {
            // The false flag asks the response not to dispose the stream, so it stays the caller's
            // to close.
            return htmlStream == null ? self : self.With(request => request.Content(htmlStream, false));
        }

        private static Action<VirtualResponse> WithAddress(this Action<VirtualResponse> self, string url)
        {
            return url == null ? self : self.With(request => request.Address(url));
        }

        private static Action<VirtualResponse> WithAddress(this Action<VirtualResponse> self, Url url)
        {
            return url is null ? self : self.With(request => request.Address(url));
        }

        private static Action<VirtualResponse> WithAddress(this Action<VirtualResponse> self, Uri url)
        {
            return url == null ? self : self.With(request => request.Address(url));
        }

        /// <summary>
        /// Every chain ends by setting status 200, so the virtual response always reports success.
        /// </summary>
        private static Action<VirtualResponse> WithSuccess(this Action<VirtualResponse> self)
        {
            return self.With(request => request.Status(HttpStatusCode.OK));
        }

        /// <summary>
        /// Chains two actions: a null request returns self, a null self returns the request, and
        /// otherwise self runs before the request. So null.WithContent(html) is just the content
        /// action.
        /// </summary>
        private static Action<VirtualResponse> With(this Action<VirtualResponse> self, Action<VirtualResponse> request)
        {
            return request == null ? self : (self == null ? request : response =>
            {
                self(response);
                request(response);
            });
        }

        /// <summary>
        /// Each call builds its own configuration and browsing context, so documents share no
        /// context. A null action becomes a no-op, so an empty response is opened.
        /// </summary>
        public static Task<IDocument> OpenDocumentAsync(Action<VirtualResponse> request, CancellationToken cancel = default)
        {
            var config = Configuration.Default
                .WithCss()
                .With(static ctx => new RenderDevice(ctx));

            var context = BrowsingContext.New(config);

            return context.OpenAsync(request ?? (static _ => { }), cancel);
        }

        /// <summary>
        /// Unlike OpenDocumentAsync, this configuration also registers an EncodingProvider. The
        /// blank document is opened synchronously through GetResult.
        /// </summary>
        public static IHtmlDocument CreateDocument()
        {
            var config = Configuration.Default
                .WithCss()
                .With(static ctx => new RenderDevice(ctx))
                .With(new EncodingProvider());

            var context = BrowsingContext.New(config);
            var document = (IHtmlDocument)context.OpenNewAsync().GetResult();

            // Inserts an HTML doctype with no public or system id ahead of the first child, so it
            // leads the document.
            document.InsertBefore(document.Implementation.CreateDocumentType("HTML", null, null), document.FirstChild);

            return document;
        }
        #endregion
    }
}

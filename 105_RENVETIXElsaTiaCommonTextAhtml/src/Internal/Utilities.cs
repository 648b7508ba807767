/*
 * Loads HTML into AngleSharp documents with CSS support and a RenderDevice attached. The
 * OpenDocumentAsync overloads build one VirtualResponse action from optional content, an address
 * and a 200 OK status, then open it in a fresh browsing context. The ParseHtmlDocument overloads
 * wrap these and block until the document is ready. CreateDocument instead opens an empty document
 * and gives it a doctype.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Io;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
	internal static class Utilities
	{
		/// <summary>
		/// Blocks the calling thread until parsing completes; the cast expects the loaded document
		/// to be HTML.
		/// </summary>
		public static IHtmlDocument ParseHtmlDocument(Stream htmlStream, string url)
		{
			htmlStream.RequiresNotNull(nameof(htmlStream));

			var task = OpenDocumentAsync(htmlStream, url);
			return (IHtmlDocument)task.GetResult();
		}

		public static IHtmlDocument ParseHtmlDocument(Stream htmlStream, Url url)
		{
			htmlStream.RequiresNotNull(nameof(htmlStream));

			var task = OpenDocumentAsync(htmlStream, url);
			return (IHtmlDocument)task.GetResult();
		}

		public static IHtmlDocument ParseHtmlDocument(Stream htmlStream, Uri url)
		{
			htmlStream.RequiresNotNull(nameof(htmlStream));

			var task = OpenDocumentAsync(htmlStream, url);
			return (IHtmlDocument)task.GetResult();
		}

		/// <summary>
		/// Waits through Result, so a failure surfaces wrapped in an AggregateException.
		/// </summary>
		private static TResult GetResult<TResult>(this Task<TResult> self)
		{
			return self.Result;
		}

		public static Task<IDocument> OpenDocumentAsync(Stream htmlStream, Uri url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
		{
			// Composition order decides run order: the caller's action, then the content, then the
			// address, then the OK status.
			return OpenDocumentAsync(WithSuccess(WithAddress(WithContent(request, htmlStream), url)), cancel);
		}

		public static Task<IDocument> OpenDocumentAsync(Stream htmlStream, Url url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
		{
			return OpenDocumentAsync(WithSuccess(WithAddress(WithContent(request, htmlStream), url)), cancel);
		}

		public static Task<IDocument> OpenDocumentAsync(Stream htmlStream, string url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
		{
			return OpenDocumentAsync(WithSuccess(WithAddress(WithContent(request, htmlStream), url)), cancel);
		}

		public static Task<IDocument> OpenDocumentAsync(string html, Uri url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
		{
			return OpenDocumentAsync(WithSuccess(WithAddress(WithContent(request, html), url)), cancel);
		}

		public static Task<IDocument> OpenDocumentAsync(string html, Url url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
		{
			return OpenDocumentAsync(WithSuccess(WithAddress(WithContent(request, html), url)), cancel);
		}

		public static Task<IDocument> OpenDocumentAsync(string html, string url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
		{
			return OpenDocumentAsync(WithSuccess(WithAddress(WithContent(request, html), url)), cancel);
		}

		public static Task<IDocument> OpenDocumentAsync(Uri url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
		{
			// No content is supplied, so only the caller's action, the address and the status
			// shape the response.
			return OpenDocumentAsync(WithSuccess(WithAddress(request, url)), cancel);
		}

		public static Task<IDocument> OpenDocumentAsync(Url url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
		{
			return OpenDocumentAsync(WithSuccess(WithAddress(request, url)), cancel);
		}

		public static Task<IDocument> OpenDocumentAsync(string url, Action<VirtualResponse> request = null, CancellationToken cancel = default)
		{
			return OpenDocumentAsync(WithSuccess(WithAddress(request, url)), cancel);
		}

		private static Action<VirtualResponse> WithContent(this Action<VirtualResponse> self, string html)
		{
			// A null value leaves the action unchanged instead of adding an empty step.
			return html == null ? self : self.With(request => request.Content(html));
		}

		private static Action<VirtualResponse> WithContent(this Action<VirtualResponse> self, Stream htmlStream)
		{
			return htmlStream == null ? self : self.With(request => request.Content(htmlStream));
		}

		private static Action<VirtualResponse> WithAddress(this Action<VirtualResponse> self, string url)
		{
			return url == null ? self : self.With(request => request.Address(url));
		}

		private static Action<VirtualResponse> WithAddress(this Action<VirtualResponse> self, Uri url)
		{
			return url == null ? self : self.With(request => request.Address(url));
		}

		private static Action<VirtualResponse> WithAddress(this Action<VirtualResponse> self, Url url)
		{
			// The cast makes this a reference check, bypassing any equality operator Url defines.
			return (object)url == null ? self : self.With(request => request.Address(url));
		}

		private static Action<VirtualResponse> WithSuccess(this Action<VirtualResponse> self)
		{
			return self.With(request => request.Status(HttpStatusCode.OK));
		}

		/// <summary>
		/// Joins two actions so that self runs before request; if either is null the other is
		/// returned, and if both are null the result is null.
		/// </summary>
		private static Action<VirtualResponse> With(this Action<VirtualResponse> self, Action<VirtualResponse> request)
		{
			if (request == null)
			{
				return self;
			}
			else if (self == null)
			{
				return request;
			}
			else
			{
				return response =>
				{
					self(response);
					request(response);
				};
			}
		}

		public static Task<IDocument> OpenDocumentAsync(Action<VirtualResponse> request, CancellationToken cancel = default)
		{
			// Each call builds a new configuration and browsing context, so opened documents share
			// no context state.
			var config = AngleSharp.Configuration.Default
				.WithCss()
				.With(ctx => new RenderDevice(ctx));

			var context = BrowsingContext.New(config);
			// A null action becomes a no-op, so OpenAsync always receives a delegate.
			return context.OpenAsync(request ?? (_ => { }), cancel);
		}

		public static IHtmlDocument CreateDocument()
		{
			// Unlike OpenDocumentAsync, this configuration also registers an EncodingProvider.
			var config = AngleSharp.Configuration.Default
				.WithCss()
				.With(ctx => new RenderDevice(ctx))
				.With(new EncodingProvider());

			var task = BrowsingContext.New(config).OpenNewAsync();

			var document = (IHtmlDocument)task.GetResult();

			// The new document gets an HTML doctype as its first child, ahead of anything
			// OpenNewAsync created.
			document.InsertBefore(document.Implementation.CreateDocumentType("HTML", null, null), document.FirstChild);

			return document;
		}
	}
}

/*
 * Wraps a parsed AngleSharp HTML document so that, when it is saved as a text medium, the images
 * it references are downloaded as extra media components and their sources are rewritten to the
 * stored component names. FromDocument creates the instance and collects one ExternalResource per
 * image. SaveDocument passes MigrateMediumAction an HTML writer, one import component per resource
 * and a patch callback. Downloads advance progress and stop on cancellation through the work
 * unit's async client, and IsCanceled is shared by all resources within one save. IsEmpty inspects
 * the body so that a lone empty paragraph, optionally holding a br or a span with a br, counts as
 * no content.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Html
{
	public sealed class HtmlResourceDownloader : ITextContents
    {
	    private readonly IHtmlDocument Document;
	    /// <summary>
	    /// Filled once by AnalyzeDocument. Each entry keeps its element, the original URL and the
	    /// setter used to rewrite the source.
	    /// </summary>
	    private readonly List<ExternalResource> ExternalResources;

	    public static HtmlResourceDownloader FromDocument(IHtmlDocument document)
	    {
		    Contract.RequiresNotNull(document, nameof(document));

			var result = new HtmlResourceDownloader(document);
		    result.AnalyzeDocument();
		    return result;
	    }

		#region ITextContents

		/// <summary>
		/// Reset at the start of each save. Once set, the remaining downloads are skipped and
		/// SaveDocument returns null.
		/// </summary>
		bool IsCanceled = false;

		/// <summary>
		/// Builds a lookup table from the saved HTML and attaches it to the medium. A null medium
		/// passes through as null.
		/// </summary>
		Medium ITextContents.Save(ProjectSession session, WorkUnit workUnit, MigrateTextContentsParameters migrateTextContentsParameters)
		{
			ITextLookupTable lookupTable;
			var result = SaveDocument(session, workUnit, true, out lookupTable);

			return result.CreateAndSaveTextLookupTable(lookupTable, session, workUnit);
		}

		public bool IsEmpty => !GetHasContents();

	    /// <summary>
	    /// Returns false only when there is no body, or when the body holds nothing but one empty
	    /// p, a p with just a br, or a p with just a span that is empty or holds only a br. For
	    /// example, &lt;p&gt;&lt;span&gt;&lt;br&gt;&lt;/span&gt;&lt;/p&gt; gives false, while
	    /// &lt;p&gt;x&lt;/p&gt; gives true because the text makes GetSingleChildElement fail.
	    /// </summary>
	    private bool GetHasContents()
	    {
			var body = Document.Body as IHtmlBodyElement;

			if (body == null)
				return false;

		    IElement singleChild1;
			if (!GetSingleChildElement(body, out singleChild1))
				return true;

			if (singleChild1 == null)
				return false;

			if (!String.Equals(singleChild1.TagName, "p".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase))
				return true;

			IElement singleChild2;
			if (!GetSingleChildElement(singleChild1, out singleChild2))
				return true;

			if (singleChild2 == null)
				return false;

			if (String.Equals(singleChild2.TagName, "br".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase))
				return false;

			if (!String.Equals(singleChild2.TagName, "span".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase))
				return true;

			// Reuses singleChild2 to descend one more level, into the span.
			if (!GetSingleChildElement(singleChild2, out singleChild2))
				return true;

			if (singleChild2 == null)
				return false;

			if (String.Equals(singleChild2.TagName, "br".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase))
				return false;

			return true;
	    }

	    /// <summary>
	    /// Gets the element that is the one and only child node of <c>parent</c>, ignoring empty text nodes.
	    /// </summary>
		private static bool GetSingleChildElement(IElement parent, out IElement singleChild)
		{
			singleChild = null;

			for (INode child = parent.FirstChild; child != null; child = child.NextSibling)
			{
				switch (child.NodeType)
				{
				case NodeType.Element:
					// A second element means there is no single child, so the out value is cleared
					// before returning false.
					if (singleChild != null)
					{
						singleChild = null;
						return false;
					}
					var element = child as IElement;
					if (element == null)
						return false;
					singleChild = element;
					break;
				case NodeType.Text:
					string text = child.NodeValue;
					if (!String.IsNullOrEmpty(text))
						return false;
					break;
				default:
					return false;
				}
			}

			return true;
		}

		#endregion

	    private abstract class ExternalResource
	    {
		    /// <summary>
		    /// Checks cancellation first; on cancel it downloads nothing and writes no file.
		    /// Otherwise it advances progress by one step and shows the resource URL as the status
		    /// text.
		    /// </summary>
		    public void DownloadResource(HtmlResourceDownloader downloader, IWorkClient workClient, FileInfo file)
		    {
				if (downloader.CheckCancel(workClient))
					return;

			    if (workClient != null)
			    {
				    var value = workClient.ProgressValue;
				    workClient.SetProgress(value + 1);
				    workClient.StatusText = StatusText;
			    }

				DownloadResource(file);
		    }

		    protected abstract void DownloadResource(FileInfo file);

		    public abstract UiString StatusText { get; }
		    public abstract string DesiredFileExtension { get; }
		    public abstract void PatchResource(MediaImportComponent media);
	    }

	    private class GenericExternalResource<TElement> : ExternalResource
	    {
		    private readonly TElement Element;
			private readonly string Url;
		    private readonly string FileType;
		    private readonly Action<TElement, string> SetSrcAction;
		    private bool Success;

		    public GenericExternalResource(TElement element, string url, string fileType, Action<TElement, string> setSrcAction)
		    {
			    Element = element;
			    Url = url;
			    FileType = fileType;
			    SetSrcAction = setSrcAction;
		    }

		    /// <summary>
		    /// On a WebException an empty file is still created so the component exists, and
		    /// Success stays false so the source is cleared later. Other exception types propagate.
		    /// </summary>
		    protected override void DownloadResource(FileInfo file)
		    {
			    try
			    {
				    WebClient webClient = new WebClientWithTimeout();
				    webClient.DownloadFile(Url, file.FullName);
				    Success = true;
			    }
			    catch (WebException)
			    {
				    Success = false;
					file.Create().Dispose();
			    }
		    }

		    public override string DesiredFileExtension => FileType;

		    /// <summary>
		    /// Points the element at the name of the stored component, or sets an empty source when
		    /// the download failed.
		    /// </summary>
		    public override void PatchResource(MediaImportComponent media)
		    {
			    string src = media.ReadAccessor.GetComponentName();
			    if (Success)
				    SetSrcAction(Element, src);
			    else
				    SetSrcAction(Element, String.Empty);
		    }

		    public override UiString StatusText => (UiString)Url;
	    }

	    private class WebClientWithTimeout : WebClient
	    {
			/// <summary>
			/// Defaults to 20000 ms per request.
			/// </summary>
			public WebClientWithTimeout(): this(DefaultTimeout)
		    {
		    }

			public WebClientWithTimeout(int timeout)
			{
				Timeout = timeout;
			}

		    private int Timeout;
		    private const int DefaultTimeout = 20000;  // in milliseconds,  1000 = 1s

		    /// <summary>
		    /// Applies the timeout to every request this WebClient creates, including the one made
		    /// by DownloadFile.
		    /// </summary>
		    protected override WebRequest GetWebRequest(Uri address)
		    {
				WebRequest request = base.GetWebRequest(address);
				if (request != null)
					request.Timeout = Timeout;
				return request;
		    }
		}


	    protected HtmlResourceDownloader(IHtmlDocument document)
	    {
			Document = document;
			ExternalResources = new List<ExternalResource>();
	    }

	    private void AnalyzeDocument()
	    {
			// Only image elements are collected; the getter and setter read and write img.Source.
			AnalyzeElement<IHtmlImageElement>(Document.Images, img => img.Source, (img, src) => img.Source = src);
		}

		protected void AnalyzeElement<TElement>(IEnumerable collection, Func<TElement, string> getSrc, Action<TElement, string> setSrc)
	    {
			// The desired file type is the URL's extension, e.g. ".png" for "a/pic.png".
			AnalyzeElement(collection, getSrc, setSrc, elem => Path.GetExtension(getSrc(elem)));
	    }

	    private void AnalyzeElement<TElement>(IEnumerable collection, Func<TElement, string> getSrc, Action<TElement, string> setSrc, Func<TElement, string> getFileType)
	    {
			if (collection == null)
				return;

			// OfType skips any item in the collection that is not a TElement.
			foreach (TElement element in collection.OfType<TElement>())
			{
				string url = getSrc(element);
				string fileType = getFileType(element);
				ExternalResources.Add(new GenericExternalResource<TElement>(element, url, fileType, setSrc));
			}
	    }

	    /// <summary>
	    /// Public entry point that saves without building a lookup table; MarkingHtmlGenerator uses
	    /// it.
	    /// </summary>
	    public Medium SaveDocument(ProjectSession session, WorkUnit workUnit)
	    {
		    ITextLookupTable lookupTable;
		    return SaveDocument(session, workUnit, false, out lookupTable);
	    }

	    private Medium SaveDocument(ProjectSession session, WorkUnit workUnit, bool createLookupTable, out ITextLookupTable lookupTable)
	    {
		    Contract.RequiresNotNull(session, "session");
		    Contract.RequiresNotNull(workUnit, "workUnit");

		    lookupTable = null;
		    IWorkClient workClient = null;
		    {
			    // Only an AsyncWorkUnit supplies a client. Without one there is no progress
			    // reporting and no cancellation.
			    AsyncWorkUnit asyncWork = workUnit as AsyncWorkUnit;
			    if (asyncWork != null)
				    workClient = asyncWork.AsyncClient;
		    }

		    var externalsMap = new Dictionary<MediaImportComponent, ExternalResource>();
		    foreach (var externalResource in ExternalResources)
		    {
			    // Each component's writer downloads its resource only when the migration asks for
			    // that file. The map later pairs each component with its resource for patching.
			    externalsMap.Add(new MediaImportComponent(file => externalResource.DownloadResource(this, workClient, file), externalResource.DesiredFileExtension), externalResource);
		    }

		    IsCanceled = false;
			// The progress range is 0 to the number of resources, one step per download.
			if (workClient != null && workClient.IsCancelable)
			{
				workClient.IsCancelEnabled = true;
				workClient.SetProgress(0, externalsMap.Count, 0);
			}
			MediaAccessor result = MigrateMediumAction.MigrateTextMediumFor(session, workUnit, false,
			    new MediaImportComponent(SaveDocumentHtml, "html".NlsNeutral()), null,
				externalsMap.Keys.ToArray(), () => PatchDocument(externalsMap));

		    // Cancellation wins: the result is dropped even if the migration produced a medium.
		    if (IsCanceled)
			    return null;
		    if (result == null)
			    return null;

		    if (createLookupTable)
		    {
				// The table is built from a fresh serialization of the document in its current
				// state, and it is tied to the new medium's id.
				using (var htmlStream = new MemoryStream())
				{
					SaveDocumentHtml(htmlStream);
					htmlStream.Position = 0;
					lookupTable = ApplicationServices.GetService<GenerateTextLookupTable>().Invoke(new StreamDocumentContentAccessor(htmlStream, session.ApplicationSession.Id, session.Id, session.Project.Id, result.Medium.Id));
		    	}
		    }
		    return result.Medium;
	    }

	    private void PatchDocument(Dictionary<MediaImportComponent, ExternalResource> externalsMap)
	    {
			foreach (var action in externalsMap)
				action.Value.PatchResource(action.Key);

			// Runs once all sources have been rewritten.
			AngleSharpHelpers.EnsureElementIds(Document);
	    }

	    private void SaveDocumentHtml(Stream outputStream)
	    {
		    AngleSharpHelpers.EnsureUtf8Charset(Document);
		    // leaveOpen is true so the caller's stream stays usable, for instance the memory
		    // stream that is rewound right after.
		    using (TextWriter writer = new StreamWriter(outputStream, Encoding.UTF8, 1024, true))
			    Document.ToHtml(writer, HtmlMarkupFormatter.Instance);
	    }

	    /// <summary>
	    /// Cancellation is sticky: once the client reports it, every later check returns true
	    /// without asking the client again.
	    /// </summary>
	    private bool CheckCancel(IWorkClient workClient)
	    {
		    if (IsCanceled)
			    return true;
		    if (workClient == null)
			    return false;
		    if (workClient.IsCanceled)
			    IsCanceled = true;
		    return IsCanceled;
	    }
	}
}

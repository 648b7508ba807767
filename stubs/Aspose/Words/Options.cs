// Stand-in for the load and save options, callbacks, font settings and view settings of the
// word-processing library (Aspose.Words.Loading, .Saving, .Fonts, .Settings). Options that only
// tune the vendor's rendering are kept as plain settings; the stand-in's writers read the ones
// they can honour.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Aspose.Words.Loading
{
	/// <summary>How a document is loaded.</summary>
	public class LoadOptions
	{
		/// <summary>Options that detect the format.</summary>
		public LoadOptions()
		{
		}

		/// <summary>Options for the format, password and base address.</summary>
		public LoadOptions(LoadFormat loadFormat, string password, string baseUri)
		{
			LoadFormat = loadFormat;
			Password = password;
			BaseUri = baseUri;
		}

		/// <summary>The format; <see cref="Words.LoadFormat.Auto"/> detects it.</summary>
		public LoadFormat LoadFormat { get; set; }

		/// <summary>Address that relative links (images) are resolved against.</summary>
		public string BaseUri { get; set; }

		/// <summary>Encoding of HTML or text; null detects it.</summary>
		public Encoding Encoding { get; set; }

		/// <summary>Password of an encrypted document.</summary>
		public string Password { get; set; }

		/// <summary>Receives requests for linked resources.</summary>
		public IResourceLoadingCallback ResourceLoadingCallback { get; set; }

		/// <summary>Receives warnings.</summary>
		public IWarningCallback WarningCallback { get; set; }
	}

	/// <summary>How an HTML document is loaded.</summary>
	public class HtmlLoadOptions : LoadOptions
	{
		/// <summary>Options for HTML.</summary>
		public HtmlLoadOptions()
		{
			LoadFormat = LoadFormat.Html;
		}

		/// <summary>Time-out of web requests for resources, in milliseconds.</summary>
		public int WebRequestTimeout { get; set; } = 100000;
	}

	/// <summary>How a text document is loaded.</summary>
	public class TxtLoadOptions : LoadOptions
	{
		/// <summary>Options for plain text.</summary>
		public TxtLoadOptions()
		{
			LoadFormat = LoadFormat.Text;
		}
	}

	/// <summary>The kind of a linked resource.</summary>
	public enum ResourceType
	{
		Image,
		CssStyleSheet,
		Document,
		Font,
	}

	/// <summary>What the loader does with a resource after the callback.</summary>
	public enum ResourceLoadingAction
	{
		Default,
		Skip,
		UserProvided,
	}

	/// <summary>A request for a linked resource.</summary>
	public class ResourceLoadingArgs
	{
		internal ResourceLoadingArgs(ResourceType resourceType, string originalUri, string uri)
		{
			ResourceType = resourceType;
			OriginalUri = originalUri;
			Uri = uri;
		}

		/// <summary>The kind of resource.</summary>
		public ResourceType ResourceType { get; }

		/// <summary>The address as written in the document.</summary>
		public string OriginalUri { get; }

		/// <summary>The address resolved against the base address; may be changed.</summary>
		public string Uri { get; set; }

		internal byte[] Data { get; private set; }

		/// <summary>Hands over the resource's bytes (with <see cref="ResourceLoadingAction.UserProvided"/>).</summary>
		public void SetData(byte[] data) => Data = data;
	}

	/// <summary>Receives requests for linked resources.</summary>
	public interface IResourceLoadingCallback
	{
		/// <summary>A resource is requested.</summary>
		ResourceLoadingAction ResourceLoading(ResourceLoadingArgs args);
	}
}

namespace Aspose.Words.Saving
{
	/// <summary>How DrawingML shapes are rendered.</summary>
	public enum DmlRenderingMode
	{
		Fallback,
		DrawingML,
	}

	/// <summary>How DrawingML effects are rendered.</summary>
	public enum DmlEffectsRenderingMode
	{
		Simplified,
		None,
		Fine,
	}

	/// <summary>How metafiles are rendered.</summary>
	public enum MetafileRenderingMode
	{
		VectorWithFallback,
		Vector,
		Bitmap,
	}

	/// <summary>How EMF+ dual metafiles are rendered.</summary>
	public enum EmfPlusDualRenderingMode
	{
		EmfPlusWithFallback,
		EmfPlus,
		Emf,
	}

	/// <summary>Which headers and footers are written to HTML.</summary>
	public enum ExportHeadersFootersMode
	{
		None,
		PerSection,
		FirstSectionHeaderLastSectionFooter,
		FirstPageHeaderFooterPerSection,
	}

	/// <summary>PDF standards.</summary>
	public enum PdfCompliance
	{
		Pdf17,
		PdfA1a,
		PdfA1b,
		PdfA2a,
		PdfA2u,
	}

	/// <summary>How metafiles are rendered.</summary>
	public class MetafileRenderingOptions
	{
		/// <summary>Rendering mode.</summary>
		public MetafileRenderingMode RenderingMode { get; set; }

		/// <summary>EMF+ dual rendering mode.</summary>
		public EmfPlusDualRenderingMode EmfPlusDualRenderingMode { get; set; }

		/// <summary>Whether EMF embedded in WMF is used.</summary>
		public bool UseEmfEmbeddedToWmf { get; set; }
	}

	/// <summary>How a document is saved.</summary>
	public abstract class SaveOptions
	{
		/// <summary>Options for the format.</summary>
		protected SaveOptions(SaveFormat saveFormat)
		{
			SaveFormat = saveFormat;
		}

		/// <summary>Options of the right kind for the format.</summary>
		public static SaveOptions CreateSaveOptions(SaveFormat saveFormat)
		{
			switch (saveFormat)
			{
				case SaveFormat.Docx:
				case SaveFormat.Docm:
				case SaveFormat.Dotx:
					return new OoxmlSaveOptions(saveFormat);
				case SaveFormat.Doc:
				case SaveFormat.Dot:
					return new DocSaveOptions(saveFormat);
				case SaveFormat.Html:
					return new HtmlSaveOptions();
				case SaveFormat.Text:
					return new TxtSaveOptions();
				case SaveFormat.Pdf:
					return new PdfSaveOptions();
				case SaveFormat.Png:
				case SaveFormat.Jpeg:
				case SaveFormat.Bmp:
				case SaveFormat.Tiff:
					return new ImageSaveOptions(saveFormat);
				default:
					return new PlainSaveOptions(saveFormat);
			}
		}

		/// <summary>The format written.</summary>
		public SaveFormat SaveFormat { get; }

		/// <summary>Indented markup.</summary>
		public bool PrettyFormat { get; set; }

		/// <summary>Lower memory use (the stand-in's writers stream as they can anyway).</summary>
		public bool MemoryOptimization { get; set; }

		/// <summary>Folder for temporary files.</summary>
		public string TempFolder { get; set; }

		/// <summary>How DrawingML shapes are rendered.</summary>
		public DmlRenderingMode DmlRenderingMode { get; set; }

		/// <summary>How DrawingML effects are rendered.</summary>
		public DmlEffectsRenderingMode DmlEffectsRenderingMode { get; set; }

		/// <summary>Anti-aliased rendering.</summary>
		public bool UseAntiAliasing { get; set; }

		/// <summary>High-quality rendering.</summary>
		public bool UseHighQualityRendering { get; set; }
	}

	internal sealed class PlainSaveOptions : SaveOptions
	{
		internal PlainSaveOptions(SaveFormat saveFormat) : base(saveFormat)
		{
		}
	}

	/// <summary>Saving as .docx.</summary>
	public class OoxmlSaveOptions : SaveOptions
	{
		/// <summary>Options for .docx.</summary>
		public OoxmlSaveOptions() : base(SaveFormat.Docx)
		{
		}

		/// <summary>Options for the Office Open XML format.</summary>
		public OoxmlSaveOptions(SaveFormat saveFormat) : base(saveFormat)
		{
		}
	}

	/// <summary>Saving as the binary Word 97–2003 format (.doc).</summary>
	public class DocSaveOptions : SaveOptions
	{
		/// <summary>Options for .doc.</summary>
		public DocSaveOptions() : base(SaveFormat.Doc)
		{
		}

		/// <summary>Options for the binary format.</summary>
		public DocSaveOptions(SaveFormat saveFormat) : base(saveFormat)
		{
		}
	}

	/// <summary>Saving as plain text.</summary>
	public class TxtSaveOptions : SaveOptions
	{
		/// <summary>Options for text.</summary>
		public TxtSaveOptions() : base(SaveFormat.Text)
		{
		}

		/// <summary>The text's encoding (UTF-8).</summary>
		public Encoding Encoding { get; set; } = new UTF8Encoding(false);

		/// <summary>Line ends.</summary>
		public string ParagraphBreak { get; set; } = "\r\n";
	}

	/// <summary>Saving as PDF.</summary>
	public class PdfSaveOptions : SaveOptions
	{
		/// <summary>Options for PDF.</summary>
		public PdfSaveOptions() : base(SaveFormat.Pdf)
		{
		}

		/// <summary>PDF standard.</summary>
		public PdfCompliance Compliance { get; set; }
	}

	/// <summary>Saving pages or shapes as images.</summary>
	public class ImageSaveOptions : SaveOptions
	{
		/// <summary>Options for the image format.</summary>
		public ImageSaveOptions(SaveFormat saveFormat) : base(saveFormat)
		{
		}

		/// <summary>Resolution in dpi.</summary>
		public float Resolution { get; set; } = 96;

		/// <summary>Whether GDI+ renders EMF.</summary>
		public bool UseGdiEmfRenderer { get; set; }

		/// <summary>How metafiles are rendered.</summary>
		public MetafileRenderingOptions MetafileRenderingOptions { get; } = new MetafileRenderingOptions();
	}

	/// <summary>An image about to be written with an HTML document.</summary>
	public class ImageSavingArgs
	{
		internal ImageSavingArgs(string imageFileName, Drawing.ShapeBase currentShape)
		{
			ImageFileName = imageFileName;
			CurrentShape = currentShape;
		}

		/// <summary>The image's file name; may be changed.</summary>
		public string ImageFileName { get; set; }

		/// <summary>The shape of the image.</summary>
		public Drawing.ShapeBase CurrentShape { get; }

		/// <summary>A stream to write the image to instead of the file.</summary>
		public Stream ImageStream { get; set; }

		/// <summary>Whether the stream is closed after writing.</summary>
		public bool KeepImageStreamOpen { get; set; }
	}

	/// <summary>Receives each image written with an HTML document.</summary>
	public interface IImageSavingCallback
	{
		/// <summary>An image is about to be written.</summary>
		void ImageSaving(ImageSavingArgs args);
	}

	/// <summary>A part of a document about to be written.</summary>
	public class DocumentPartSavingArgs
	{
		internal DocumentPartSavingArgs(string documentPartFileName)
		{
			DocumentPartFileName = documentPartFileName;
		}

		/// <summary>The part's file name.</summary>
		public string DocumentPartFileName { get; set; }

		/// <summary>A stream to write the part to instead of the file.</summary>
		public Stream DocumentPartStream { get; set; }
	}

	/// <summary>Receives each part of a document as it is written.</summary>
	public interface IDocumentPartSavingCallback
	{
		/// <summary>A part is about to be written.</summary>
		void DocumentPartSaving(DocumentPartSavingArgs args);
	}

	/// <summary>Saving as HTML.</summary>
	public class HtmlSaveOptions : SaveOptions
	{
		/// <summary>Options for HTML.</summary>
		public HtmlSaveOptions() : base(SaveFormat.Html)
		{
		}

		/// <summary>Options for an HTML format.</summary>
		public HtmlSaveOptions(SaveFormat saveFormat) : base(saveFormat)
		{
		}

		/// <summary>Encoding of the HTML (UTF-8).</summary>
		public Encoding Encoding { get; set; } = new UTF8Encoding(false);

		/// <summary>Which headers and footers are written.</summary>
		public ExportHeadersFootersMode ExportHeadersFootersMode { get; set; } = ExportHeadersFootersMode.PerSection;

		/// <summary>Receives each image.</summary>
		public IImageSavingCallback ImageSavingCallback { get; set; }

		/// <summary>Receives each document part.</summary>
		public IDocumentPartSavingCallback DocumentPartSavingCallback { get; set; }

		/// <summary>Folder the images are written to (beside the HTML file when empty).</summary>
		public string ImagesFolder { get; set; } = string.Empty;

		/// <summary>Address of the images folder written in the HTML.</summary>
		public string ImagesFolderAlias { get; set; } = string.Empty;

		/// <summary>Images written into the HTML as data addresses.</summary>
		public bool ExportImagesAsBase64 { get; set; }

		/// <summary>Images scaled to the shape's size.</summary>
		public bool ScaleImageToShapeSize { get; set; } = true;

		/// <summary>XHTML transitional document type.</summary>
		public bool ExportXhtmlTransitional { get; set; }

		/// <summary>Text input form fields written as text.</summary>
		public bool ExportTextInputFormFieldAsText { get; set; }

		/// <summary>Drop-down form fields written as text.</summary>
		public bool ExportDropDownFormFieldAsText { get; set; }

		/// <summary>Roundtrip information of the vendor (not written by the stand-in).</summary>
		public bool ExportRoundtripInformation { get; set; }
	}
}

namespace Aspose.Words.Fonts
{
	/// <summary>Generic family of a font.</summary>
	public enum FontFamily
	{
		Auto,
		Roman,
		Swiss,
		Modern,
		Script,
		Decorative,
	}

	/// <summary>The kind of a font source.</summary>
	public enum FontSourceType
	{
		FontFile,
		FontsFolder,
		MemoryFont,
		SystemFonts,
		FontStream,
	}

	/// <summary>A font a document uses.</summary>
	public class FontInfo
	{
		internal FontInfo(string name, FontFamily family)
		{
			Name = name;
			Family = family;
		}

		/// <summary>The font's name.</summary>
		public string Name { get; }

		/// <summary>The font's generic family.</summary>
		public FontFamily Family { get; internal set; }
	}

	/// <summary>The fonts a document uses (from its font table and its runs).</summary>
	public class FontInfoCollection : IEnumerable<FontInfo>
	{
		private readonly DocumentBase Document;
		internal readonly List<FontInfo> Declared = new List<FontInfo>();

		internal FontInfoCollection(DocumentBase document)
		{
			Document = document;
		}

		private List<FontInfo> Items
		{
			get
			{
				var items = new List<FontInfo>(Declared);
				foreach (var run in Document.Descendants().OfType<Run>())
				{
					string name = run.Font.Name;
					if (!items.Any(i => i.Name == name))
						items.Add(new FontInfo(name, Guess(name)));
				}
				return items;
			}
		}

		internal static FontFamily Guess(string name)
		{
			string n = (name ?? string.Empty).ToLowerInvariant();
			if (n.Contains("courier") || n.Contains("mono") || n.Contains("consolas"))
				return FontFamily.Modern;
			if (n.Contains("times") || n.Contains("serif") && !n.Contains("sans") || n.Contains("georgia") || n.Contains("cambria") || n.Contains("garamond"))
				return FontFamily.Roman;
			if (n.Contains("arial") || n.Contains("helvetica") || n.Contains("calibri") || n.Contains("verdana") || n.Contains("sans") || n.Contains("segoe") || n.Contains("tahoma"))
				return FontFamily.Swiss;
			return FontFamily.Auto;
		}

		/// <summary>Number of fonts.</summary>
		public int Count => Items.Count;

		/// <summary>The font with the name, or null.</summary>
		public FontInfo this[string name] => Items.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));

		/// <summary>The font at the index.</summary>
		public FontInfo this[int index] => Items[index];

		/// <inheritdoc/>
		public IEnumerator<FontInfo> GetEnumerator() => Items.GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>A place fonts are found.</summary>
	public abstract class FontSourceBase
	{
		/// <summary>The kind of source.</summary>
		public abstract FontSourceType Type { get; }
	}

	/// <summary>A folder of font files.</summary>
	public class FolderFontSource : FontSourceBase
	{
		/// <summary>A source for the folder.</summary>
		public FolderFontSource(string folderPath, bool scanSubfolders)
		{
			FolderPath = folderPath;
			ScanSubfolders = scanSubfolders;
		}

		/// <summary>The folder.</summary>
		public string FolderPath { get; }

		/// <summary>Whether subfolders are searched.</summary>
		public bool ScanSubfolders { get; }

		/// <inheritdoc/>
		public override FontSourceType Type => FontSourceType.FontsFolder;
	}

	/// <summary>The system's fonts.</summary>
	public class SystemFontSource : FontSourceBase
	{
		/// <inheritdoc/>
		public override FontSourceType Type => FontSourceType.SystemFonts;
	}

	/// <summary>Fallback fonts for characters a font lacks.</summary>
	public class FontFallbackSettings
	{
		/// <summary>Loads Microsoft Office's fallback table (the stand-in's PDF writer uses its own fallback font).</summary>
		public void LoadMsOfficeFallbackSettings()
		{
		}

		/// <summary>Loads the table for Noto fonts (see <see cref="LoadMsOfficeFallbackSettings"/>).</summary>
		public void LoadNotoFallbackSettings()
		{
		}
	}

	/// <summary>Where fonts for rendering are found.</summary>
	public class FontSettings
	{
		private List<FontSourceBase> Sources;

		/// <summary>Settings with the system's font folders.</summary>
		public FontSettings()
		{
			Sources = new List<FontSourceBase> { new SystemFontSource() };
			foreach (var folder in new[] { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts" })
			{
				if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
					Sources.Add(new FolderFontSource(folder, true));
			}
		}

		/// <summary>The settings used when a document has none.</summary>
		public static FontSettings DefaultInstance { get; } = new FontSettings();

		/// <summary>Fallback fonts.</summary>
		public FontFallbackSettings FallbackSettings { get; } = new FontFallbackSettings();

		/// <summary>The font sources.</summary>
		public FontSourceBase[] GetFontsSources() => Sources.ToArray();

		/// <summary>Replaces the font sources.</summary>
		public void SetFontsSources(FontSourceBase[] sources) => Sources = sources.ToList();

		/// <summary>Uses one folder of fonts.</summary>
		public void SetFontsFolder(string fontFolder, bool recursive) => Sources = new List<FontSourceBase> { new FolderFontSource(fontFolder, recursive) };
	}
}

namespace Aspose.Words.Settings
{
	/// <summary>How a document is shown when opened.</summary>
	public enum ViewType
	{
		None,
		Reading,
		PageLayout,
		Outline,
		Normal,
		Web,
	}

	/// <summary>View settings of a document.</summary>
	public class ViewOptions
	{
		/// <summary>The view.</summary>
		public ViewType ViewType { get; set; } = ViewType.PageLayout;

		/// <summary>Zoom in percent.</summary>
		public int ZoomPercent { get; set; } = 100;
	}
}

/*
 * Supplies images to Aspose.Words while it loads HTML. Other resource types are left to the
 * default loader. References that do not start with http are resolved against the source
 * directory, and everything else is downloaded. SVGs are rasterized with Svg.Skia, every image is
 * re-encoded as PNG and handed back through the args, and any failure falls back to the default
 * action.
 */
using Aspose.Words.Loading;
using NLog;
using SkiaSharp;
using Svg.Skia;
using System;
using System.IO;
using System.Net.Http;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;

/// <summary>
/// Helper class to load remote HTML resources like images
/// </summary>
public class HtmlLinkedResourceLoadingCallback : IResourceLoadingCallback
{
	private static readonly Logger Log = LogManager.GetCurrentClassLogger();

	/// <summary>
	/// Creates a new loader that resolves local resources from relative to <paramref name="sourceDirectory"/>
	/// </summary>
	/// <param name="sourceDirectory"></param>
	public HtmlLinkedResourceLoadingCallback(string sourceDirectory)
	{
		SourceDirectory = sourceDirectory;
	}

	private readonly string? SourceDirectory;

	/// <summary>
	/// Callback
	/// </summary>
	/// <param name="args"></param>
	/// <returns></returns>
	public ResourceLoadingAction ResourceLoading(ResourceLoadingArgs args)
	{
		const ResourceLoadingAction Default = ResourceLoadingAction.Default;
		if (args.ResourceType != ResourceType.Image)
			return Default;

		SKImage? image = null;

		if (Log.IsTraceEnabled)
			Log.Trace("External Image found upon loading: {ArgsOriginalUri}", args.OriginalUri);
		var filename = default(string);
		// Escapes are removed first so that encoded names can be found on disk; for example,
		// img%20a.png becomes img a.png. An empty result skips the local lookup and goes to the
		// download branch.
		var resolvedUri = Uri.UnescapeDataString(args.OriginalUri);
		if (!string.IsNullOrEmpty(resolvedUri) && !resolvedUri.StartsWith("http"))
			filename = ResolveRelativeImagePath(resolvedUri);

		// SVG is detected from the extension alone, ignoring case, for both local and remote
		// sources.
		var isSvg = Path.GetExtension(resolvedUri).ToLower() == ".svg";

		try
		{
			if (filename != null)
			{
				if (Log.IsTraceEnabled)
					Log.Trace("Loading from {FilePath}", filename);

				if (isSvg)
				{
					var svg = new SKSvg();
					using var stream = new MemoryStream();
					// The SVG is drawn into an in-memory PNG at scale 1 with an empty background
					// color in sRGB. The stream is then rewound so that SKImage reads it from the
					// beginning.
					svg.Load(filename).ToImage(stream, SKColor.Empty, SKEncodedImageFormat.Png, 100, 1.0f, 1.0f,
						SKColorType.Rgba8888, SKAlphaType.Premul, SKColorSpace.CreateSrgb());
					stream.Position = 0;
					image = SKImage.FromEncodedData(stream);
				}
				else
					image = SKImage.FromEncodedData(filename);
			}

			else
			{
				// If we don't have anything locally, let's try to get it from the net

				if (Log.IsTraceEnabled)
					Log.Trace("Loading from {ArgsOriginalUri}", args.OriginalUri);

				using var httpClient = new HttpClient();
				using var stream = new MemoryStream(httpClient.GetByteArrayAsync(args.OriginalUri).Result);

				if (isSvg)
				{
					var svg = new SKSvg();
					using var pngStream = new MemoryStream();
					svg.Load(stream).ToImage(pngStream, SKColor.Empty, SKEncodedImageFormat.Png, 100, 1.0f, 1.0f,
						SKColorType.Rgba8888, SKAlphaType.Premul, SKColorSpace.CreateSrgb());
					pngStream.Position = 0;
					image = SKImage.FromEncodedData(pngStream);
				}
				else
					image = SKImage.FromEncodedData(stream);
			}

			if (image != null)
			{
				// Whatever the source format, the data handed back is PNG at quality 100. If
				// decoding produced no image, the default action is returned.
				var data = image.Encode(SKEncodedImageFormat.Png, 100);
				args.SetData(data.ToArray());

				return ResourceLoadingAction.UserProvided;
			}
		}
		catch (Exception ex)
		{
			Log.Fatal(ex, "Could not load image");
		}

		return Default;
	}

	/// <summary>
	/// Resolves a relative image path based on the HTML file being loaded
	/// </summary>
	/// <param name="resolvedUri"></param>
	/// <returns></returns>
	private string? ResolveRelativeImagePath(string resolvedUri)
	{
		if (resolvedUri.StartsWith("http"))
			return null;

		string? fileName = null;

		try
		{
			// A reference that parses as an absolute URI, such as a file URI, is returned as its
			// AbsoluteUri string without further checks.
			var uri = new Uri(resolvedUri, UriKind.RelativeOrAbsolute);
			if (uri.IsAbsoluteUri)
				return uri.AbsoluteUri;

			fileName = Path.GetFileName(resolvedUri);
			if (fileName.StartsWith("."))
				fileName = fileName.Substring(1);

			var directorySeparatorChar = Path.DirectorySeparatorChar.ToString();
			if (fileName.StartsWith(directorySeparatorChar))
				fileName = fileName.Substring(1);

			// HTML might be in subfolders
			var directoryName = Path.GetDirectoryName(resolvedUri);
			// Example with SourceDirectory /src and images/pic.png: the name is pic.png and the
			// directory is images. If /src/images/pic.png exists it is returned, otherwise
			// /src/pic.png. A bare name with no directory goes straight to the source directory.
			if (directoryName is null || string.IsNullOrEmpty(directoryName))
				return Path.Combine(SourceDirectory, fileName);

			var directoryPath = Path.Combine(SourceDirectory, directoryName);
			if (!Directory.Exists(directoryPath))
				return Path.Combine(SourceDirectory, fileName);

			directoryPath = Path.Combine(directoryPath, fileName);
			if (!File.Exists(directoryPath))
				return Path.Combine(SourceDirectory, fileName);

			return directoryPath;
		}
		catch (Exception e)
		{
			Log.Warn($"Determining images from HTML failed: {e.Message}");
		}

		// This line is reached only after an exception. If the file name was already taken by
		// then, the fallback is still the source directory plus that name.
		return fileName is null ? null : Path.Combine(SourceDirectory, fileName);
	}
}

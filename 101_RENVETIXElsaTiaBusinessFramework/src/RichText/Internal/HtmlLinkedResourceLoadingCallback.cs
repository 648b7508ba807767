/*
 * Supplies images to Aspose.Words while it loads HTML. Local references are resolved against the
 * source directory given to the constructor, while http references are downloaded. Every image,
 * SVG included, is rendered and handed back as PNG bytes. Other resource types, and any image that
 * fails to load, fall back to Aspose's default handling.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using Aspose.Words.Loading;
using Svg;
using NLog;

using Path = System.IO.Path;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal
{
	public class HtmlLinkedResourceLoadingCallback : IResourceLoadingCallback
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Base directory for relative image paths; when it is empty, the containment check uses
		/// the current directory.
		/// </summary>
		private readonly string SourceDirectory;

		public HtmlLinkedResourceLoadingCallback(string sourceDirectory)
		{
			SourceDirectory = sourceDirectory;
		}

		public ResourceLoadingAction ResourceLoading(ResourceLoadingArgs args)
		{
			if (args.ResourceType != ResourceType.Image) return ResourceLoadingAction.Default;
			Log.Trace("External Image found upon loading: " + args.OriginalUri);
			string resolvedUri = null;
			// References are unescaped first, so %20 in a reference matches a space in the file
			// name.
			string uri = Uri.UnescapeDataString(args.OriginalUri);
			// Anything starting with http, https included, is downloaded from the original
			// still-escaped URI; every other non-empty reference is resolved to a local path.
			if (!string.IsNullOrEmpty(uri) && !uri.StartsWith("http"))
			{
				resolvedUri = ResolveRelativeImagePath(uri);
			}
			// SVG is recognized by its extension alone and is drawn to a bitmap through the Svg
			// library.
			bool isSvgFile = Path.GetExtension(uri).ToLower() == ".svg";
			try
			{
				Image image = null;
				if (resolvedUri != null)
				{
					Log.Trace("Loading from " + resolvedUri);
					if (isSvgFile)
						image = SvgDocument.Open(resolvedUri).Draw();
					else
						image = Image.FromFile(resolvedUri);
					if (image != null)
					{
						using (MemoryStream stream = new MemoryStream())
						{
							image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
							args.SetData(stream.ToArray());
							// UserProvided makes Aspose use the bytes set here instead of fetching
							// the resource itself.
							return ResourceLoadingAction.UserProvided;
						}
					}
				}
				else
				{
					Log.Trace("Loading from " + args.OriginalUri);
					using (WebClient client = new WebClient())
					{
						using (MemoryStream stream = new MemoryStream(client.DownloadData(args.OriginalUri)))
						{
							if (isSvgFile)
								image = SvgDocument.Open<SvgDocument>(stream).Draw();
							else
								image = Image.FromStream(stream);
							if (image != null)
							{
								using (MemoryStream imageStream = new MemoryStream())
								{
									image.Save(imageStream, System.Drawing.Imaging.ImageFormat.Png);
									args.SetData(imageStream.ToArray());
									return ResourceLoadingAction.UserProvided;
								}
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				Log.Fatal($"Could not load image, exception: {exception}");
			}
			// Reached when loading threw or no image was produced.
			return ResourceLoadingAction.Default;
		}

		/// <summary>
		/// Returns the path to load for a local reference. Absolute non-file URIs are returned
		/// unchanged, and absolute file URIs only when they lie inside the source directory.
		/// Otherwise the reference's directory is looked up under SourceDirectory, and if that
		/// directory or file is missing, or the path leaves the source directory, the bare file
		/// name in SourceDirectory is used. With source directory docs, img/a.png gives
		/// docs/img/a.png if that file exists, else docs/a.png.
		/// </summary>
		private string ResolveRelativeImagePath(string resolvedUri)
		{
			if (resolvedUri.StartsWith("http")) return null;
			string fileName = null;
			try
			{
				var uri = new Uri(resolvedUri, UriKind.RelativeOrAbsolute);
				if (uri.IsAbsoluteUri && (!uri.IsFile || IsInsideSourceDirectory(uri.LocalPath))) return uri.IsFile ? uri.LocalPath : uri.AbsoluteUri;

				fileName = Path.GetFileName(resolvedUri);
				// A leading dot, and then a leading separator, are stripped from the file name.
				if (fileName.StartsWith(".")) fileName = fileName.Substring(1);
				var directorySeparator = Path.DirectorySeparatorChar.ToString();
				if (fileName.StartsWith(directorySeparator)) fileName = fileName.Substring(1);
				var fileDirectory = Path.GetDirectoryName(resolvedUri);
				if (string.IsNullOrEmpty(fileDirectory))
				{
					return Path.Combine(SourceDirectory, fileName);
				}
				var newDirectory = Path.Combine(SourceDirectory, fileDirectory);
				if (!Directory.Exists(newDirectory))
				{
					return Path.Combine(SourceDirectory, fileName);
				}
				newDirectory = Path.Combine(newDirectory, fileName);
				if (!File.Exists(newDirectory) || !IsInsideSourceDirectory(newDirectory))
				{
					return Path.Combine(SourceDirectory, fileName);
				}
				return newDirectory;
			}
			catch (Exception exception)
			{
				Log.Warn($"Determining images from HTML failed: {exception.Message}");
			}
			// After an exception the bare file name is used if it is already known; otherwise null
			// sends the caller to the download branch.
			return fileName == null ? null : Path.Combine(SourceDirectory, fileName);
		}

		private bool IsInsideSourceDirectory(string path)
		{
			// A trailing separator is appended so that a sibling such as docs2 does not count as
			// inside docs; the comparison ignores case.
			var basePath = Path.GetFullPath(string.IsNullOrEmpty(SourceDirectory) ? "." : SourceDirectory)
				.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			var fullPath = Path.GetFullPath(path);
			return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}
	}
}

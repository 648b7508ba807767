namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.AHTML
{
	using System;
	using System.IO;
	using System.Linq;
	using ElsaTia.Common;
	using ElsaTia.Common.Content;

	/// <summary>
	/// Addresses of the program's own "elsatia8" scheme, under which the HTML controls load
	/// documents: <c>elsatia8://local/File/&lt;path&gt;</c> for a local file and
	/// <c>elsatia8://local/Content/&lt;project&gt;/&lt;medium&gt;</c> for a document's content.
	/// </summary>
	public class Url
	{
		/// <summary>
		/// The scheme of the program's addresses.
		/// </summary>
		public const string Scheme = "elsatia8";

		/// <summary>
		/// The start of every address of the scheme.
		/// </summary>
		public const string Root = "elsatia8://local/";

		/// <summary>
		/// The start of the addresses of local files.
		/// </summary>
		public const string FileRoot = Root + "File/";

		/// <summary>
		/// The start of the addresses of document contents.
		/// </summary>
		public const string ContentRoot = Root + "Content/";

		/// <summary>
		/// The one security identity that all addresses of the scheme share.
		/// </summary>
		public const string SecurityId = "elsatia8:local";

		/// <summary>
		/// The address of a document's content.
		/// </summary>
		public Url(IDocumentContentAccessor contents)
		{
			Contract.RequiresNotNull(contents, nameof(contents));
			UrlString = ContentRoot + contents.ProjectId.ToString("N") + "/" + contents.MediumId.ToString("N");
		}

		/// <summary>
		/// The address as text.
		/// </summary>
		public string UrlString { get; }

		/// <inheritdoc />
		public override string ToString() => UrlString;

		/// <summary>
		/// True if the address belongs to the program's scheme; false for null.
		/// </summary>
		public static bool IsAtlasUrl(string url)
			=> url != null && url.StartsWith(Scheme + ":", StringComparison.OrdinalIgnoreCase);

		/// <summary>
		/// The address of a local file: the path's segments, each escaped, below <see cref="FileRoot"/>.
		/// </summary>
		public static string GetFileUrlFromPath(string path)
		{
			Contract.RequiresNotNull(path, nameof(path));
			var segments = path.Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			return FileRoot + string.Join("/", segments.Select(Uri.EscapeDataString));
		}

		/// <summary>
		/// The local path of a file address made by <see cref="GetFileUrlFromPath"/>; null for
		/// any other address.
		/// </summary>
		public static string GetPathFromFileUrl(string url)
		{
			if (url == null || !url.StartsWith(FileRoot, StringComparison.OrdinalIgnoreCase))
				return null;

			var segments = url.Substring(FileRoot.Length).Split('/');
			return string.Join(Path.DirectorySeparatorChar.ToString(), segments.Select(Uri.UnescapeDataString));
		}
	}
}

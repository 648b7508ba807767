using System;
namespace RENVETIX.ElsaTia.Common.Text.Sources;

using DocumentModel;
using System.IO;
using System.Threading.Tasks;

// Inheritdoc
public class PathImageLoader : IImageLoader
{
    // -------------------------------------------------------------------------------
    // Public API and implementation
    // -------------------------------------------------------------------------------

    // the path to the directory in which we expect to find media
    // (usually the media subfolder of the atlasti package)
    public string BasePath { get; }

    // Create a PathImageLoader instance
    public PathImageLoader(string basePath)
    {
        Contract.RequiresNotEmptyOrWhiteSpace(basePath);
        // Guarantees a trailing separator so relative image paths resolve inside the folder, not
        // beside it; "media" becomes "media/".
        if (basePath[basePath.Length - 1] != Path.DirectorySeparatorChar)
        {
            basePath += $"{Path.DirectorySeparatorChar}";
        }
        BasePath = basePath;
    }

    /// <inheritdoc />
    public Stream? GetImageData(Uri url)
    {
        // The path is resolved before the null check; GetPath itself returns null for a null url.
        string? path = GetPath(url);
        if (url == null) return null;

        // file does not exists, or cannot be opened at all
        if (!File.Exists(path))
            return null;

        return File.OpenRead(path);
    }

    /// <inheritdoc />
    public Task<Stream?> GetImageDataAsync(Uri url)
    {
        string? path = GetPath(url);
        if (url == null) return Task.FromResult<Stream?>(null);

        // The existence check and open run on the thread pool, so the caller never blocks on disk
        // access.
        return Task.Run(() => OpenFile(path));
    }

    private static Stream? OpenFile(string? path)
    {
        // file does not exists, or cannot be opened at all
        if (!File.Exists(path))
            return null;

        // return FileStream with open options set for async capable access
        return
            new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read,
                           bufferSize: 4096,
                           useAsync: true);
    }

    public string? GetPath(Uri url)
    {
        if (url == null) return null;                  // no url resolves to a null path

        // A null partial path means the url is not an image link this loader can resolve.
        string? partialFilePath = RENVETIX.ElsaTia.Common.Text.DocumentModel.ImageUrl.AtlastiImageLocalPath(url);
        if (partialFilePath == null) return null;

        // The base must end in a separator, or Uri resolution would replace its last segment.
        Uri baseUri = new Uri(BasePath);
        string localPath = new Uri(baseUri, partialFilePath).LocalPath;

        // the resolved file must lie within the media directory
        string baseFullPath = Path.GetFullPath(baseUri.LocalPath);
        // Without the trailing separator, "media2/x.png" would pass a prefix check against
        // "media".
        if (!Path.EndsInDirectorySeparator(baseFullPath))
        {
            baseFullPath += Path.DirectorySeparatorChar;
        }
        // Windows paths are case-insensitive, so a differently cased path to the same folder still
        // matches.
        StringComparison comparison = OperatingSystem.IsWindows()
            ? StringComparison.OrdinalIgnoreCase
            : StringComparison.Ordinal;
        // Rejects links such as "../secret.png" that resolve outside the media directory.
        if (!Path.GetFullPath(localPath).StartsWith(baseFullPath, comparison)) return null;

        return localPath;
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NLog;

namespace RENVETIX.ElsaTia.Common;

/// <summary>
/// File system helpers: reserved name characters, shared-mode reading of text and bytes, and
/// recognition of the system entries that macOS adds to folders and archives.
/// </summary>
public static class FileHelper
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// The characters that Windows reserves in file and folder names.
    /// </summary>
    private static readonly char[] ReservedNameCharacters = { '<', '>', ':', '"', '/', '\\', '|', '?', '*' };

    /// <summary>
    /// The characters that may not appear in a file name ('&lt;', '&gt;', ':', '"', '/', '\', '|',
    /// '?', '*'). Control characters are not part of this set. Each call returns a new array.
    /// </summary>
    public static char[] FileNameReservedCharacters => (char[])ReservedNameCharacters.Clone();

    /// <summary>
    /// The characters that may not appear in a path fragment: the file name reserved characters
    /// plus the control characters 0 to 31. Each call returns a new array.
    /// </summary>
    public static char[] PathNameReservedCharacters =>
        ReservedNameCharacters.Concat(Enumerable.Range(0, 32).Select(i => (char)i)).ToArray();

    /// <summary>
    /// Names of the entries that macOS adds on its own: the resource fork folder of archives and
    /// the folder view settings file. AppleDouble files ("._name") are recognised by prefix.
    /// </summary>
    private static readonly string[] MacOSSystemEntryNames = { "__MACOSX", ".DS_Store" };

    private const string AppleDoublePrefix = "._";

    /// <summary>
    /// True when any component of the path is a macOS system entry ("__MACOSX", ".DS_Store" or an
    /// AppleDouble "._" file), so that the whole entry can be skipped.
    /// </summary>
    public static bool PathContainsMacOSSystemEntryComponent(IEnumerable<string> pathComponents)
    {
        if (pathComponents == null)
            return false;
        return pathComponents.Any(component => component != null
            && (MacOSSystemEntryNames.Contains(component, StringComparer.OrdinalIgnoreCase)
                || component.StartsWith(AppleDoublePrefix, StringComparison.Ordinal)));
    }

    /// <summary>
    /// Reads the whole text of a file that another process may hold open for writing. The encoding
    /// is taken from a byte order mark, UTF-8 otherwise.
    /// </summary>
    public static string ReadAllText(string path)
    {
        using var stream = OpenShared(path);
        using var reader = new StreamReader(stream, Encoding.UTF8, detectEncodingFromByteOrderMarks: true);
        return reader.ReadToEnd();
    }

    /// <summary>
    /// Reads all lines of a file that another process may hold open for writing. The encoding is
    /// taken from a byte order mark, UTF-8 otherwise.
    /// </summary>
    public static string[] ReadAllLines(string path)
    {
        return ReadAllLines(path, Encoding.UTF8);
    }

    /// <summary>
    /// Reads all lines of a file that another process may hold open for writing, with the given
    /// encoding unless a byte order mark names another one.
    /// </summary>
    public static string[] ReadAllLines(string path, Encoding encoding)
    {
        using var stream = OpenShared(path);
        using var reader = new StreamReader(stream, encoding, detectEncodingFromByteOrderMarks: true);
        var lines = new List<string>();
        string line;
        while ((line = reader.ReadLine()) != null)
            lines.Add(line);
        return lines.ToArray();
    }

    /// <summary>
    /// Reads at most <paramref name="count"/> bytes from the start of the file. A shorter file gives
    /// a shorter array. Returns null when the file cannot be read; the cause is logged.
    /// </summary>
    public static byte[] ReadBytesFromFile(string path, int count)
    {
        try
        {
            using var stream = OpenShared(path);
            var buffer = new byte[Math.Max(0, count)];
            int total = 0;
            int read;
            while (total < buffer.Length && (read = stream.Read(buffer, total, buffer.Length - total)) > 0)
                total += read;
            if (total < buffer.Length)
                Array.Resize(ref buffer, total);
            return buffer;
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
        {
            Log.Warn(e, "Could not read the first {Count} bytes of '{Path}'", count, path);
            return null;
        }
    }

    /// <summary>
    /// The full paths of the files directly in the directory (no subdirectories).
    /// </summary>
    public static string[] GetFiles(string directory)
    {
        return Directory.GetFiles(directory);
    }

    private static FileStream OpenShared(string path)
    {
        return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
    }
}

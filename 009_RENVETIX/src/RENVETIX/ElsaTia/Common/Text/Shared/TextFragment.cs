/*
 * Declares a contract that turns an image stream into a URL, plus string constants for newline,
 * soft line break and list separator.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Shared
{
    public interface IAssetProvider
    {
        string GetUrlForImage(Stream stream);
    }

    public struct TextFlowCodepoints
    {
        public const string NativeNewLine = "\n";
        public const string SoftNewLine = "\u2028";
        public const string NativeListSeparator = "\t";
    }
}

/*
 * String constants for line breaks and separators, plus an interface that maps an image stream to
 * a URL.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Shared
{
    public struct TextFlowCodepoints
    {
        public const string NativeNewLine = "\n";
        public const string NativeListSeparator = "\t";
        /// <summary>
        /// Unicode U+2028 is the line separator character.
        /// </summary>
        public const string SoftNewLine = "\u2028";
    }

    public interface IAssetProvider
    {
        public string GetUrlForImage(Stream stream);
    }
}

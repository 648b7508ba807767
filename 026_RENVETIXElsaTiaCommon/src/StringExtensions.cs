/*
 * Collects independent string helpers. They cover Unicode cleanup and surrogate-aware cutting,
 * padding and truncation, and invariant-culture formatting with the NlsNeutral markers for text
 * that is not translated. Hashing, snake-case naming, named-group regex replacement, a
 * case-insensitive file lookup, the app version and a hex dump are here too. Only small chains
 * link them: the NlsNeutral overloads with arguments route to NlsNeutralFormat, ToSha256HexHash
 * builds on ToSha256Hash, and AppVersion caches GetAppVersion through a Lazy so the assembly is
 * read once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Serialization;
using NLog;

namespace RENVETIX.ElsaTia.Common
{
    public static partial class StringExtensions
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Filled on the first AppVersion call; later calls reuse the same string.
        /// </summary>
        private static readonly Lazy<string> _appVersion = new Lazy<string>(GetAppVersion);

        /// <summary>
        /// The text without unpaired surrogates and noncharacters, which make Unicode normalization
        /// throw; null stays null.
        /// </summary>
        public static string StripInvalidUnicodeCharacters(this string self)
        {
            if (self == null)
            {
                return null;
            }

            var result = new StringBuilder(self.Length);
            for (var i = 0; i < self.Length; i++)
            {
                var c = self[i];
                // A well-formed pair is kept unless its code point ends in FFFE or FFFF, which the
                // mask with 0xFFFE tests. ++i consumes the low surrogate so the loop does not look
                // at it again.
                if (char.IsHighSurrogate(c) && i + 1 < self.Length && char.IsLowSurrogate(self[i + 1]))
                {
                    var codePoint = char.ConvertToUtf32(c, self[++i]);
                    if ((codePoint & 0xFFFE) != 0xFFFE)
                    {
                        result.Append(c).Append(self[i]);
                    }
                }
                else if (!char.IsSurrogate(c) && (c < '\uFDD0' || c > '\uFDEF') && c != '\uFFFE' && c != '\uFFFF')
                {
                    result.Append(c);
                }
            }

            return result.ToString();
        }

        public static string PadBoth(this string self, int length, char padChar)
        {
            // Puts half of the missing width on the left and any odd one on the right. For
            // example, "ab" to 7 gives leftWidth (7-2)/2+2 = 4, so "  ab" and then "  ab   ". A
            // text already at least length long, with a length that is not negative, comes back
            // unchanged.
            var leftWidth = (length - self.Length) / 2 + self.Length;
            return self.PadLeft(leftWidth, padChar).PadRight(length, padChar);
        }

        public static string PadBoth(this string self, int length)
        {
            var leftWidth = (length - self.Length) / 2 + self.Length;
            return self.PadLeft(leftWidth).PadRight(length);
        }

        public static string AtMost(this string self, int length)
        {
            // The length is checked before the null test, so a negative length throws even for
            // null.
            if (length < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(length));
            }

            if (self == null)
            {
                return null;
            }

            if (self.Length <= length)
            {
                return self;
            }

            if (length == 0)
            {
                return string.Empty;
            }

            return self.Substring(0, length);
        }

        /// <summary>
        /// Returns its input unchanged; the call only marks a literal as text that is not to be
        /// translated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string NlsNeutral(this string self)
        {
            return self;
        }

        /// <summary>
        /// The plain form of <see cref="NlsNeutral(string)"/>, for files that import this class with
        /// <c>using static</c> and call <c>NlsNeutral("…")</c> by its simple name (a <c>using static</c>
        /// brings extension methods in only for the <c>"…".NlsNeutral()</c> form). Without arguments the
        /// text comes back unchanged; with arguments it is formatted as by <see cref="NlsNeutralFormat"/>.
        /// </summary>
        public static string NlsNeutral(string text, params object[] args)
        {
            return args == null || args.Length == 0 ? text : text.NlsNeutralFormat(args);
        }

        /// <summary>
        /// The form with arguments: formats a text that is not to be translated as by
        /// <see cref="NlsNeutralFormat"/>, for example "{0}: {1}".NlsNeutral(label, name).
        /// </summary>
        public static string NlsNeutral(this string format, object arg0, params object[] moreArgs)
        {
            // A null moreArgs yields a one-element array holding just arg0.
            var args = new object[1 + (moreArgs?.Length ?? 0)];
            args[0] = arg0;
            moreArgs?.CopyTo(args, 1);
            return format.NlsNeutralFormat(args);
        }

        /// <summary>
        /// Formats a text that is not to be translated with the invariant culture, for example
        /// "{0:D2}:{1:D2}".NlsNeutralFormat(5, 7) gives "05:07".
        /// </summary>
        public static string NlsNeutralFormat(this string format, params object[] args)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
        }

        public static string SafeSubstring(this string self, int startIndex, int length)
        {
            Contract.RequiresNotNull(self, nameof(self));
            // endIndex is the last index included. A start on a low surrogate moves back to take
            // its high surrogate, and an end on a high surrogate moves forward to take its low
            // one, so the result can be up to two chars longer than asked. Example: in "aXYb" with
            // a pair at 1-2, (0, 2) gives endIndex 1, a high surrogate, which becomes 2, so the
            // call is Substring(0, 3).
            var endIndex = startIndex + length - 1;
            if (startIndex > 0 && startIndex < self.Length && char.IsLowSurrogate(self[startIndex]))
            {
                startIndex--;
            }

            if (endIndex >= 0 && endIndex < self.Length - 1 && char.IsHighSurrogate(self[endIndex]))
            {
                endIndex++;
            }

            return self.Substring(startIndex, endIndex - startIndex + 1);
        }

        public static string SafeSubstring(this string self, int startIndex)
        {
            Contract.RequiresNotNull(self, nameof(self));
            return SafeSubstring(self, startIndex, self.Length - startIndex);
        }

        public static bool IsCharInPrivateUseAreaUsedByMicrosoftForEightBitFonts(this char self)
        {
            // True for U+F000 through U+F0FF.
            return self >= '\uF000' && self <= '\uF0FF';
        }

        public static bool ContainsAtLeastOneCharInPrivateUseAreaUsedByMicrosoftForEightBitFonts(this string self)
        {
            return !string.IsNullOrEmpty(self) && self.Any(ch => ch.IsCharInPrivateUseAreaUsedByMicrosoftForEightBitFonts());
        }

        public static string CreateLogPrefix(this string sourceFilePath, int lineNumber, string suffix = "")
        {
            // Gives, for example, "[Foo.cs:42@HH:mm:ss.fff] -" filled with the local time of the
            // call, with the suffix placed before the closing bracket.
            return $"[{Path.GetFileName(sourceFilePath)}:{lineNumber}@{DateTime.Now:HH:mm:ss.fff}{suffix}] -";
        }

        /// <summary>
        /// Returns the full path of the first file in the path's directory whose name matches the
        /// requested name after ToUpper, spelled with the file's own casing, or null if none
        /// matches. A missing directory name or directory is logged as an error and also gives
        /// null.
        /// </summary>
        public static string FileExistsCaseInsensitive(this string path)
        {
            var directoryName = Path.GetDirectoryName(path);
            if (directoryName == null)
            {
                Log.Error("Could not get directory name for {Path}", path);
                return null;
            }

            if (!Directory.Exists(directoryName))
            {
                Log.Error("Directory does not exist {Path}", directoryName);
                return null;
            }

            var upperFileName = Path.GetFileName(path).ToUpper();
            return Directory.GetFiles(directoryName)
                .Where(filePath => Path.GetFileName(filePath).ToUpper() == upperFileName)
                .Select(filePath => Path.Combine(directoryName, Path.GetFileName(filePath)))
                .FirstOrDefault();
        }

        public static byte[] ToSha256Hash(this string input)
        {
            return SHA256.HashData(Encoding.UTF8.GetBytes(input));
        }

        public static string ToSha256HexHash(this string input)
        {
            // Each hash byte becomes two uppercase hex digits, so the 32-byte digest gives 64
            // chars.
            return string.Join(string.Empty, input.ToSha256Hash().Select(x => x.ToString("X2")));
        }

        public static string ToSnakeCase(this string input)
        {
            // Uses Json.NET's snake-case naming, so "FirstName" becomes "first_name".
            var resolver = new DefaultContractResolver { NamingStrategy = new SnakeCaseNamingStrategy() };
            return resolver.GetResolvedPropertyName(input);
        }

        /// <summary>
        /// <see cref="string.Format(string, object[])"/> on this format, with the current culture.
        /// For example, "{0} #{1}".FormatWith("a", 2) gives "a #2".
        /// </summary>
        public static string FormatWith(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>
        /// Like <see cref="FormatWith"/>, but numbers and dates are formatted with the invariant
        /// culture, so the text is the same on every machine.
        /// </summary>
        public static string FormatWithInvariantCulture(this string format, params object[] args)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
        }

        public static string Format(this string formatString, IDictionary<string, string> keyValues)
        {
            // Each key in turn replaces every "{key}", and placeholders with no key stay as
            // written: "{a}-{b}" with a=1, b=2 gives "1-2". Because the replacements run one after
            // another, a value containing "{otherKey}" can itself be replaced by a later key.
            return keyValues.Keys.Aggregate(formatString, (current, key) => current.Replace("{" + key + "}", keyValues[key]));
        }

        /// <summary>
        /// Replaces only the named group's text inside each match and keeps the rest: pattern
        /// id=(?&lt;v&gt;\d+) on "id=42" with group v and "X" gives "id=X".
        /// </summary>
        public static string Replace(this string input, Regex regex, string groupName, string replacement)
        {
            Contract.RequiresNotNull(input, nameof(input));
            Contract.RequiresNotNull(regex, nameof(regex));
            Contract.RequiresNotNull(replacement, nameof(replacement));
            return regex.Replace(input, m => ReplaceNamedGroup(input, groupName, replacement, m));
        }

        private static string ReplaceNamedGroup(string input, string groupName, string replacement, Match m)
        {
            var group = m.Groups[groupName];
            if (!group.Success)
            {
                // A match where the group did not take part, or whose pattern has no group of that
                // name, is left as it was.
                return m.Value;
            }

            // Group.Index counts from the start of the input, so subtracting the match index gives
            // the group's position inside m.Value.
            var offset = group.Index - m.Index;
            return m.Value.Remove(offset, group.Length).Insert(offset, replacement);
        }

        public static string CutToSize(this string myString, int maxLength)
        {
            if (myString.Length <= maxLength)
            {
                return myString;
            }

            // Keeps half of maxLength from each end around an ellipsis: "abcdefghij" with 7 gives
            // half 3 and "abc…hij", seven chars.
            var half = maxLength / 2;
            return myString.Substring(0, half) + "…" + myString[^half..];
        }

        private static string GetAppVersion()
        {
            // Uses only Major.Minor.Build of the assembly holding this code; the revision is
            // dropped.
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            return $"{version.Major}.{version.Minor}.{version.Build}";
        }

        public static string AppVersion()
        {
            return _appVersion.Value;
        }

        public static string ToHexDump(this byte[] bytes)
        {
            var builder = new StringBuilder();
            // Writes one line per 16 bytes, rounded up: 20 bytes give (20+15)/16 = 2 lines, at
            // offsets 00000000 and 00000010. An empty array gives an empty string.
            for (var line = 0; line < (bytes.Length + 15) / 16; line++)
            {
                builder.Append($"{line * 16:X8}: ");
                var hex = string.Join(" ", bytes.Skip(line * 16).Take(16).Select(b => b.ToString("X2")));
                // 47 is the width of 16 two-digit values with single spaces between them, so a
                // short last line keeps the text column aligned.
                builder.Append(hex.PadRight(47));
                builder.Append(" | ");
                // Bytes 32 to 127 appear as their char and all others as '.'.
                var text = new string(bytes.Skip(line * 16).Take(16).Select(b => b < 32 || b > 127 ? '.' : (char)b).ToArray());
                builder.AppendLine(text + " |");
            }

            return builder.ToString();
        }
    }
}

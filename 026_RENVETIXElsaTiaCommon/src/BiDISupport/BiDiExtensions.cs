/*
 * Maps the characters of a string to Unicode bidirectional classes and uses them to find the
 * text's base direction. A table of class ranges is read lazily from an embedded resource, then
 * expanded into a dictionary with one entry per code point. GetBiDiClass looks code points up
 * there, and the string overloads walk text one code point at a time. FindFirstStrongBiDiClass and
 * DetectRightToLeft stop at the first strong class. Both caches are static and shared by all
 * callers; ClearCache drops only the dictionary, which is rebuilt from the cached ranges on its
 * next access.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace RENVETIX.ElsaTia.Common.BiDISupport
{
    
    public static class BiDiExtensions
    {
        /// <summary>
        /// An empty array means "not loaded". The getter reloads while the list stays empty, so a
        /// resource with no records is read again on every access.
        /// </summary>
        private static IReadOnlyCollection<(BiDiClass, int, int)> _BiDiClassRanges = Array.Empty<(BiDiClass, int, int)>();

        /// <summary>
        /// Keys run without gaps from 0 to the last range end, so Count is one past the highest
        /// mapped code point.
        /// </summary>
        private static Dictionary<int, BiDiClass> _BiDiClassesByCharacters = new Dictionary<int, BiDiClass>();

        private static IReadOnlyCollection<(BiDiClass, int, int)> BiDiClassRanges
        {
            get
            {
                if (_BiDiClassRanges.Count == 0)
                {
                    var assembly = typeof(BiDiExtensions).Assembly;
                    // Single throws unless exactly one manifest resource name ends with the file
                    // name the generator writes.
                    var resourceName = assembly.GetManifestResourceNames()
                        .Single(str => str.EndsWith(UnicodeBiDiClassRangesGenerator.BiDiClassRangesFileName));
                    var resource = assembly.GetManifestResourceStream(resourceName);
                    if (resource is not null)
                    {
                        var bidiClassRanges = new List<(BiDiClass, int, int)>();
                        using (var reader = new BinaryReader(resource))
                        {
                            var maxPosition = resource.Length;
                            // Each record is 9 bytes: a class byte, then the start and end code
                            // points as Int32, in the order the generator writes them. Reading
                            // stops at the end of the stream.
                            while (resource.Position < maxPosition)
                            {
                                var bidiClass = (BiDiClass)reader.ReadByte();
                                var startIndex = reader.ReadInt32();
                                var endIndex = reader.ReadInt32();
                                bidiClassRanges.Add((bidiClass, startIndex, endIndex));
                            }
                        }

                        _BiDiClassRanges = bidiClassRanges;
                    }
                }

                return _BiDiClassRanges;
            }
        }

        private static IReadOnlyDictionary<int, BiDiClass> BiDiClassesByCharacters
        {
            get
            {
                if (_BiDiClassesByCharacters.Count == 0 && BiDiClassRanges.Any())
                {
                    // The capacity is the last range end plus 1, because every code point from 0
                    // to that end gets an entry.
                    var bidiClasses = new Dictionary<int, BiDiClass>(BiDiClassRanges.Last().Item3 + 1);
                    foreach (var (bidiClass, startIndex, endIndex) in BiDiClassRanges)
                    {
                        // Fills the gap before this range with Unspecified, starting at Count,
                        // which is the next unfilled key because keys have no gaps. Example: after
                        // (L,0,5) Count is 6; a range (R,8,9) first sets 6 and 7 to Unspecified,
                        // then sets 8 and 9 to R.
                        for (var i = bidiClasses.Count; i < startIndex; i++)
                        {
                            bidiClasses[i] = BiDiClass.Unspecified;
                        }

                        for (var i = startIndex; i <= endIndex; i++)
                        {
                            bidiClasses[i] = bidiClass;
                        }
                    }

                    _BiDiClassesByCharacters = bidiClasses;
                }

                return _BiDiClassesByCharacters;
            }
        }

        public static void ClearCache()
        {
            _BiDiClassesByCharacters = new Dictionary<int, BiDiClass>();
        }

        public static bool IsStrong(this BiDiClass bidiClass)
        {
            // Compares only the bits under TypeMask.
            return (bidiClass & BiDiClass.TypeMask) == BiDiClass.TypeStrong;
        }

        public static bool IsStrongLeftToRight(this BiDiClass bidiClass)
        {
            return bidiClass == BiDiClass.L;
        }

        public static bool IsStrongRightToLeft(this BiDiClass bidiClass)
        {
            return bidiClass == BiDiClass.R || bidiClass == BiDiClass.AL;
        }

        public static BiDiClass GetBiDiClass(this string text, int index, out int codeUnits)
        {
            // An index out of range, or one on a low surrogate, returns Unspecified with codeUnits
            // 0. The string walkers stop when they see that.
            if (index < 0 || index >= text.Length)
            {
                codeUnits = 0;
                return BiDiClass.Unspecified;
            }

            if (char.IsLowSurrogate(text[index]))
            {
                codeUnits = 0;
                return BiDiClass.Unspecified;
            }

            // A high surrogate uses two code units. ConvertToUtf32 joins the pair and throws if a
            // low surrogate does not follow.
            codeUnits = char.IsHighSurrogate(text[index]) ? 2 : 1;
            var codePoint = char.ConvertToUtf32(text, index);
            // Code points past the table's last entry return Unspecified, so no key lookup fails.
            if (codePoint >= BiDiClassesByCharacters.Count())
            {
                return BiDiClass.Unspecified;
            }

            return BiDiClassesByCharacters[codePoint];
        }

        public static IEnumerable<BiDiClass> GetBiDiClass(this string text)
        {
            if (string.IsNullOrEmpty(text)) return Array.Empty<BiDiClass>();

            var bidiTypes = new List<BiDiClass>();
            var index = 0;
            while (index < text.Length)
            {
                var bidiClass = text.GetBiDiClass(index, out var codeUnits);
                // A code unit that cannot start a code point makes the whole result empty, not a
                // partial list.
                if (codeUnits == 0) return Array.Empty<BiDiClass>();

                bidiTypes.Add(bidiClass);
                index += codeUnits;
            }

            return bidiTypes;
        }

        public static void WithBiDiClassDoWhile(this string text, Func<BiDiClass, bool> action)
        {
            if (string.IsNullOrEmpty(text)) return;

            var index = 0;
            while (index < text.Length)
            {
                var bidiClass = text.GetBiDiClass(index, out var codeUnits);
                if (codeUnits == 0) return;
                // When the action returns false the walk ends early.
                if (!action(bidiClass)) return;

                index += codeUnits;
            }
        }

        public static BiDiClass? FindFirstStrongBiDiClass(this string text)
        {
            BiDiClass? result = null;
            text.WithBiDiClassDoWhile(biDiClass =>
                                      {
                                          if (biDiClass.IsStrong())
                                          {
                                              result = biDiClass;
                                              // Returning false ends the walk at the first strong
                                              // class found.
                                              return false;
                                          }

                                          return true;
                                      });

            return result;
        }

        public static bool? DetectRightToLeft(this string text)
        {
            var strongBiDiClass = text.FindFirstStrongBiDiClass();
            if (!strongBiDiClass.HasValue) return null;
            // Null when the text is empty or has no strong class; true for R or AL; false for any
            // other strong class, such as L.
            return strongBiDiClass.Value.IsStrongRightToLeft();
        }
    }
}

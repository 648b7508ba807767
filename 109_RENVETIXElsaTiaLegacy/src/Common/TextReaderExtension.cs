using System;
using System.Drawing;
using System.IO;
using System.Text;
using RENVETIX.ElsaTia.Legacy.Converter;

namespace RENVETIX.ElsaTia.Legacy.Common 
{
    /// <summary>
    /// Helpers for a forward-only text format; every method consumes from the shared reader, so
    /// call order decides what the next helper sees.
    /// </summary>
    public static class TextReaderExtension
    {
        ///<summary>
        /// Reads until the specified character or end of reader is reached.
        /// The specified character is consumed but not returned.
        ///</summary>
        ///<param name="reader"></param>
        ///<param name="charToFind"></param>
        ///<returns></returns>
        public static string UpTo(this TextReader reader, char charToFind)
        {
            var sb = new StringBuilder();

            int i;
            int charIntValue = charToFind;
            bool flag;
            do
            {
                // Read returns -1 at end of stream, so the int is tested before any cast to char.
                i = reader.Read();
                flag = i >= 0 && i != charIntValue;
                if (flag)
                    sb.Append((char) i);
            } while (flag);

            // Null only when the stream was already exhausted; an immediate delimiter yields an
            // empty string instead, letting callers tell "empty field" from "no more data".
            if (sb.Length == 0 && i < 0)
                return null;

            return sb.ToString();
        }

        ///<summary>
        /// Reads until ("while") the specified predicate fails to apply or end
        /// of reader is reached. Char that trigger the failure aren't consumed
        /// but left to be returned on the next query for a chunk.
        ///</summary>
        ///<param name="reader"></param>
        ///<param name="func"></param>
        ///<returns></returns>
        public static string ReadWhile(this TextReader reader, Func<char, bool> func)
        {
            var sb = new StringBuilder();
            int i;
            char ch = ' ';
            bool flag;
            do
            {
                // Peek, not Read, so the first non-matching char stays in the reader for the next
                // call.
                i = reader.Peek();
                if (i >= 0)
                {
                    ch = (char) i;
                    flag = func(ch);
                }
                else flag = false;
                if (flag)
                {
                    sb.Append(ch);
                    reader.Read();
                }
            } while (flag);

            // Same rule as UpTo: null means end of stream with nothing read, empty means the
            // predicate failed on the first char.
            if (sb.Length == 0 && i < 0)
                return null;

            return sb.ToString();
        }

        ///<summary>
        /// Reads until the specified predicate applies or end of reader is reached.
        /// The char that fulfilled the predicate is consumed and returned.
        ///</summary>
        ///<param name="reader"></param>
        ///<param name="func"></param>
        ///<returns></returns>
        public static string ReadUntil(this TextReader reader, Func<char, bool> func)
        {
            var sb = new StringBuilder();
            int i;
            bool flag;
            do
            {
                i = reader.Read();
                if (i >= 0)
                {
                    var ch = (char) i;
                    // The matching char is appended before the test, so the returned text ends
                    // with it; UpToClosingBracket relies on this to keep the brackets.
                    sb.Append(ch);
                    flag = func(ch);
                }
                else flag = true;
            } while (!flag);

            if (sb.Length == 0 && i < 0)
                return null;

            return sb.ToString();
        }

        ///<summary>
        /// Reads until the specified predicate becomes true or end of reader is reached.
        /// The char that caused the predicate to become true is not consumed.
        ///</summary>
        ///<param name="reader"></param>
        ///<param name="func"></param>
        ///<returns>True, if the predicate was fulfilled</returns>
        public static bool SkipBefore(this TextReader reader, Func<char, bool> func)
        {
            var flag = false;
            bool flag2;
            do
            {
                int i = reader.Peek();
                if (i >= 0)
                {
                    flag = func((char) i);
                    // Stops without consuming the matching char; at end of stream it returns false
                    // and the reader is left exhausted.
                    flag2 = !flag;
                }
                else flag2 = false;
                if (flag2)
                    reader.Read();
            } while (flag2);
            return flag;
        }

        /// <summary>
        /// Consumes chars until one fulfills the specified func, then returns true.
        /// If no char satisfied the function it returns false. 
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="func"></param>
        /// <returns>True if a specified char satisfied the predicate func, otherwise false</returns>
        public static bool SkipTo(this TextReader reader, Func<char, bool> func)
        {
            char ch;
            bool flag;
            int i;
            do
            {
                i = reader.Read();
                ch = (char) i;
                flag = func(ch);
                if (flag)
                    break;
            } while (i >= 0 && !flag);

            return flag;
        }

        /// <summary>
        /// Checks the reader until it finds a char specified by the 'charToSkipTo' parameter
        /// then it stops, consuming the specified char.
        /// If the specified char isn't found it returns false, and the reader is at the end of stream.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="charToSkipTo"></param>
        /// <returns></returns>
        public static bool SkipTo(this TextReader reader, char charToSkipTo)
        {
            return reader.SkipTo(ch => ch.Equals(charToSkipTo));
        }

        public static bool SkipToComma(this TextReader reader)
        {
            return reader.SkipTo(',');
        }

        public static string UpToComma(this TextReader reader)
        {
            return UpTo(reader, ',');
        }

        /// <summary>
        /// Reads chunks until the specified char breaks the chunk.
        /// If the char appears twice in a row, it is read once as part of the current chunk.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="charToFind"></param>
        /// <returns>Complete chunk of text until a single specified char is reached.</returns>
        public static string NextChunk(this TextReader reader, char charToFind)
        {
            var sb = new StringBuilder();
            string part;
            bool searchMore;
            var intChar = (int) charToFind;
            do
            {
                // The delimiter is consumed here; a second delimiter right after it means an
                // escaped one, e.g. "a!!b!" yields "a!b".
                part = reader.UpTo(charToFind);
                if (part != null)
                {
                    sb.Append(part);
                }
                searchMore = reader.Peek().Equals(intChar);
                if (searchMore)
                {
                    reader.Read();
                    sb.Append(charToFind);
                }
            } while (searchMore);

            // Null only if nothing was read and the stream ended; "!" alone yields an empty
            // string.
            if (sb.Length == 0 && part == null)
                return null;

            return sb.ToString();
        }

        public static string NextChunk(this TextReader reader)
        {
            return NextChunk(reader, '!');
        }

        public static string NextTrimmedChunk(this TextReader reader)
        {
            // Throws when NextChunk returns null at end of stream, since Trim is called on it
            // directly.
            return reader.NextChunk().Trim();
        }

        public static int NextNumber(this TextReader reader)
        {
            var result = 0;
            // Skips any prefix up to a digit or minus; minus signs are accepted anywhere inside
            // the run, so "1-2" reaches Convert and throws FormatException.
            reader.SkipBefore(ch => (Char.IsDigit(ch) || ch.Equals('-')));
            var s = reader.ReadWhile(ch => Char.IsDigit(ch) || ch.Equals('-'));
            // With no digits before the end of stream the result is 0, so a missing number cannot
            // be told apart from a real zero.
            if (s != null)
                result = Convert.ToInt32(s);
            return result;
        }

        ///<summary>
        ///Returns string with specified maximum amount of characters</summary>
        ///<param name="reader"></param>
        ///<param name="amount"></param>
        ///<returns></returns>
        public static string NextOrMax(this TextReader reader, int amount)
        {
            // Read may return fewer chars than requested, or 0 at end of stream, so the string is
            // cut to the count actually read.
            var charBuffer = new char[amount];
            int rCount = reader.Read(charBuffer, 0, amount);
            return new string(charBuffer, 0, rCount);
        }

        public static string NextNumberString(this TextReader reader)
        {
            reader.SkipBefore(ch => (Char.IsDigit(ch) || ch.Equals('-')));
            var s = reader.ReadWhile(ch => Char.IsDigit(ch) || ch.Equals('-'));
            return s;
        }

        public static long NextLongNumber(this TextReader reader)
        {
            long result = 0;
            // Returns 0 at end of stream, like NextNumber; Convert.ToInt64 throws
            // OverflowException past the long range.
            var s = reader.NextNumberString();
            if (s != null)
                result = Convert.ToInt64(s);
            return result;
        }

        public static int NextListEntryNumber(this TextReader reader)
        {
            var s = reader.NextListEntryString();
            // Convert.ToInt32 turns null into 0, but an empty or non-numeric field throws
            // FormatException.
            return Convert.ToInt32(s);
        }

        public static string NextListEntryString(this TextReader reader)
        {
            return reader.UpToComma().Trim();
        }

        /// <summary>
        /// Reads a number from Stream and interprets it as a DateTime value.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static DateTime NextDateTimeListEntry(this TextReader reader)
        {
            var s = reader.NextListEntryString();
            // The field holds a count of seconds that DateTimeConverter turns into a DateTime.
            return DateTimeConverter.FromSeconds(Convert.ToInt64(s));
        }

        public static DateTime NextDateTime(this TextReader reader)
        {
            var s = reader.NextNumberString();
            // At end of stream s is null and Convert.ToInt64 yields 0, which is still handed to
            // FromSeconds.
            return DateTimeConverter.FromSeconds(Convert.ToInt64(s));
        }

        /// <summary>
        /// Reads str until it finds a comma, returns the string as a chunk
        /// and skips to the comma.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static string NextChunkListEntry(this TextReader reader)
        {
            var s = reader.NextChunk();
            // Discards everything up to and including the next comma, so text between the chunk's
            // '!' and the comma is lost.
            reader.SkipToComma();
            return s.Trim();
        }

        public static void SkipWhiteSpaces(this TextReader reader)
        {
            reader.SkipBefore(ch => !Char.IsWhiteSpace(ch));
        }

        public static bool PeekFor(this TextReader reader, char ch)
        {
            // Consumes the char only on a match, so a failed check leaves the reader where it was.
            if (reader.Peek() != ch)
                return false;
            reader.Read();
            return true;
        }

        public static bool HasMoreListEntries(this TextReader reader)
        {
            reader.SkipWhiteSpaces();
            // True means the separating comma has been consumed and the reader sits at the start
            // of the next entry.
            return reader.PeekFor(',');
        }

        public static Guid? NextGuid(this TextReader reader)
        {
            Guid? guid = null;
            Guid g;

            // An unparseable chunk yields null rather than an exception, but the chunk is consumed
            // either way.
            if (Guid.TryParse(reader.NextTrimmedChunk(), out g))
                guid = g;

            return guid;
        }

        public static string NextComment(this TextReader reader)
        {
            // Assumes the reader sits on the opening bracket; the comment text runs to the next
            // single '!'.
            reader.Read(); // read and discard opening bracket
            return reader.NextChunk().TrimEnd(' '); 
        }

        /// <summary>
        /// Returns chunk up to and including the bracket that closes the first
        /// opening bracket. Nested pairs of brackets in between are read along.
        /// The parameter char has to be any opening bracket
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="openBracketChar"></param>
        /// <returns></returns>
        /// <exception cref="InvalidDataException"></exception>
        public static string UpToClosingBracket(this TextReader reader, char openBracketChar)
        {
            char closeBracketChar;
            var bracketCount = 0;
            var chunk = string.Empty;
            switch (openBracketChar)
            {
                case '(': closeBracketChar = ')'; break;
                case '{': closeBracketChar = '}'; break;
                case '[': closeBracketChar = ']'; break;
                case '<': closeBracketChar = '>'; break;
                default:
                    // Only the four listed bracket kinds are accepted.
                    throw new InvalidDataException();
            }
            var isOpenBracket = false;
            var isCloseBracket = false;
            while (true)
            {
                // read chunk, store chunk + bracket
                var chunkPart = reader.ReadUntil(ch =>
                {
                    isOpenBracket = ch == openBracketChar;
                    isCloseBracket = ch == closeBracketChar;
                    return isOpenBracket || isCloseBracket;
                });
                // At end of stream the text read so far is returned even if brackets are still
                // open.
                if (chunkPart == null)
                    return chunk;
                chunk += chunkPart;

                // if opening, bracketcount++ continue
                if (isOpenBracket)
                {
                    // The first opening bracket raises the count to 1, e.g. "(a(b)c)" returns at
                    // the second ')' when the count drops back to 0.
                    bracketCount++;
                }
                else
                {
                    // if closing, bracketcount--, if 0, return
                    bracketCount--;
                    // A closing bracket before any opening one drives the count negative, so it
                    // never reaches 0 again and reading continues to the next balancing bracket or
                    // the end of stream.
                    if (bracketCount == 0)
                        return chunk;
                }
            }
        }

        public static Point? NextPoint(this TextReader reader)
        {
            var s = reader.NextNumberString();
            // Both coordinates must be present; if either is missing, null is returned, though the
            // first one has already been consumed.
            if (s == null)
                return null;
            var s2 = reader.NextNumberString();
            if (s2 == null)
                return null;
            return new Point(Convert.ToInt32(s), Convert.ToInt32(s2));
        }
    }
}

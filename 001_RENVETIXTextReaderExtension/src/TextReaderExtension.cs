/*
 * Extension methods on TextReader that together act as a small forward-only tokenizer. The
 * low-level methods read or skip characters up to a stopping condition, and differ in whether the
 * stopping character is consumed and whether it is kept in the result. The higher-level methods
 * build on these to read delimited chunks, comma lists, numbers, GUIDs and bracketed groups. The
 * only shared state is the reader's position, so each call continues where the previous one
 * stopped.
 */
using System;
using System.IO;
using System.Text;

namespace RENVETIX.TextReaderExtension
{
	public static class TextReaderExtension
	{
		/// <summary>
		/// Consumes the delimiter but leaves it out of the result. An immediate delimiter gives "",
		/// while reaching the end with nothing read gives null.
		/// </summary>
		public static string UpTo(this TextReader reader, char charToFind)
		{
			var result = new StringBuilder();
			int nextChar;
			var charToFindAsInt = (int)charToFind;
			bool keepGoing;
			do
			{
				nextChar = reader.Read();
				keepGoing = nextChar >= 0 && nextChar != charToFindAsInt;
				if (keepGoing)
					result.Append((char)nextChar);
			} while (keepGoing);

			// If we have reached the end of the file without finding the end of the chunk, return null
			if (result.Length == 0 && nextChar < 0)
				return null;

			return result.ToString();
		}

		/// <summary>
		/// Uses Peek, so the first character that fails the predicate stays unread for the next
		/// call. Returns null only when nothing was read and the end was reached.
		/// </summary>
		public static string ReadWhile(this TextReader reader, Func<char, bool> func)
		{
			var result = new StringBuilder();
			int nextCharAsInt;
			var nextChar = '\0';
			bool keepGoing;
			do
			{
				nextCharAsInt = reader.Peek();
				if (nextCharAsInt >= 0)
				{
					nextChar = (char)nextCharAsInt;
					keepGoing = func(nextChar);
				}
				else
				{
					keepGoing = false;
				}

				if (!keepGoing)
				{
					break;
				}

				result.Append(nextChar);
				// Advance the reader by 1
				reader.Read();
			} while (keepGoing);

			// If we have reached the end of the file without finding the end of the chunk, return null
			if (result.Length == 0 && nextCharAsInt < 0)
				return null;

			return result.ToString();
		}

		/// <summary>
		/// Unlike ReadWhile, the character that satisfies the predicate is consumed and appended as
		/// the last character of the result.
		/// </summary>
		public static string ReadUntil(this TextReader reader, Func<char, bool> func)
		{
			var result = new StringBuilder();
			int nextCharAsInt;
			bool keepGoing;
			do
			{
				nextCharAsInt = reader.Read();
				if (nextCharAsInt >= 0)
				{
					var nextChar = (char)nextCharAsInt;
					result.Append(nextChar);
					keepGoing = !func(nextChar);
				}
				else
				{
					keepGoing = false;
				}
			} while (keepGoing);

			// If we have reached the end of the file without finding the end of the chunk, return null
			if (result.Length == 0 && nextCharAsInt < 0)
				return null;

			return result.ToString();
		}

		/// <summary>
		/// Leaves the matching character unread. Returns true if one was found, and false if the
		/// end was reached first.
		/// </summary>
		public static bool SkipBefore(this TextReader reader, Func<char, bool> func)
		{
			var result = false;
			bool keepGoing;
			do
			{
				var nextCharAsInt = reader.Peek();
				if (nextCharAsInt >= 0)
				{
					result = func((char)nextCharAsInt);
					keepGoing = !result;
				}
				else
				{
					keepGoing = false;
				}

				if (keepGoing)
					reader.Read();
			} while (keepGoing);
			return result;
		}

		/// <summary>
		/// Consumes the matching character itself, so the reader ends up just past it.
		/// </summary>
		public static bool SkipTo(this TextReader reader, Func<char, bool> func)
		{
			bool result;
			bool keepGoing;
			do
			{
				var nextChar = reader.Read();
				result = func((char)nextChar);
				keepGoing = nextChar >= 0 && !result;
			} while (keepGoing);

			return result;
		}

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
			return reader.UpTo(',');
		}

		public static string UpToWhiteSpace(this TextReader reader)
		{
			return reader.ReadUntil(char.IsWhiteSpace);
		}

		/// <summary>
		/// A doubled delimiter yields one literal delimiter. For "ab!!cd!x", UpTo returns "ab" and
		/// eats the first '!'. Peek then sees the second '!', which is read and appended. UpTo
		/// returns "cd" and eats its '!'. Peek then sees 'x', so the method returns "ab!cd".
		/// </summary>
		public static string NextChunk(this TextReader reader, char charToFind)
		{
			var result = new StringBuilder();
			string nextChunk;
			bool keepGoing;
			var charToFindAsInt = (int)charToFind;
			do
			{
				nextChunk = reader.UpTo(charToFind);
				if (nextChunk != null)
				{
					result.Append(nextChunk);
				}

				// UpTo has already consumed one delimiter, so a second delimiter here means the
				// pair was an escape.
				keepGoing = reader.Peek() == charToFindAsInt;
				if (!keepGoing)
					break;
				// Advance the reader by 1 and add to result
				reader.Read();
				result.Append(charToFind);
			} while (keepGoing);

			// If this is an empty string and we've hit the end of file, return null...
			if (result.Length == 0 && nextChunk == null)
				return null;
			// otherwise send back the string
			return result.ToString();
		}

		public static string NextChunk(this TextReader reader)
		{
			return reader.NextChunk('!');
		}

		/// <summary>
		/// The reader must be at an opening quote, which PeekFor consumes, or null is returned. The
		/// rest is read up to the closing quote, with doubled quotes unescaped.
		/// </summary>
		public static string NextUnquotedString(this TextReader reader)
		{
			if (!reader.PeekFor('"'))
				return null;
			return reader.NextChunk('"');
		}

		public static string NextTrimmedChunk(this TextReader reader)
		{
			return reader.NextChunk().Trim();
		}

		/// <summary>
		/// Skips to the first digit or '-', then reads the run of such characters. If the end is
		/// reached first, ReadWhile gives null and 0 is returned.
		/// </summary>
		public static int NextNumber(this TextReader reader)
		{
			var result = 0;
			reader.SkipBefore(ch => char.IsDigit(ch) || ch.Equals('-'));
			var nextChunk = reader.ReadWhile(ch => char.IsDigit(ch) || ch.Equals('-'));
			if (nextChunk != null)
				result = Convert.ToInt32(nextChunk);
			return result;
		}

		/// <summary>
		/// Returns at most amount characters. A shorter string, or an empty one, comes back when
		/// the reader supplies fewer.
		/// </summary>
		public static string NextOrMax(this TextReader reader, int amount)
		{
			var buffer = new char[amount];

			var amountRead = reader.Read(buffer, 0, amount);

			return new string(buffer, 0, amountRead);
		}

		public static string NextNumberString(this TextReader reader)
		{
			reader.SkipBefore(ch => char.IsDigit(ch) || ch.Equals('-'));
			var numberStr = reader.ReadWhile(ch => char.IsDigit(ch) || ch.Equals('-'));
			return numberStr;
		}
		public static long NextLongNumber(this TextReader reader)
		{
			var result = (long)0;
			var nextChunk = reader.NextNumberString();
			if (nextChunk != null)
				result = Convert.ToInt64(nextChunk);
			return result;
		}

		public static int NextListEntryNumber(this TextReader reader)
		{
			var entry = reader.NextListEntryString();
			return Convert.ToInt32(entry);
		}

		/// <summary>
		/// UpToComma consumes the comma, so the next call starts at the following entry.
		/// </summary>
		public static string NextListEntryString(this TextReader reader)
		{
			return reader.UpToComma().Trim();
		}

		/// <summary>
		/// Reads a '!'-delimited chunk, then discards everything through the next comma.
		/// </summary>
		public static string NextChunkListEntry(this TextReader reader)
		{
			var result = reader.NextChunk();
			reader.SkipToComma();
			return result.Trim();
		}

		public static void SkipWhiteSpaces(this TextReader reader)
		{
			reader.SkipBefore(ch => !char.IsWhiteSpace(ch));
		}

		/// <summary>
		/// Consumes the character only when it matches, so a mismatch leaves the position
		/// unchanged.
		/// </summary>
		public static bool PeekFor(this TextReader reader, char ch)
		{
			if (reader.Peek() != ch)
				return false;
			reader.Read();
			return true;
		}

		/// <summary>
		/// Consumes the separating comma when it is present.
		/// </summary>
		public static bool HasMoreListEntries(this TextReader reader)
		{
			reader.SkipWhiteSpaces();
			return reader.PeekFor(',');
		}

		/// <summary>
		/// Returns null rather than throwing when the chunk does not parse as a GUID.
		/// </summary>
		public static Guid? NextGuid(this TextReader reader)
		{
			Guid? result = null;
			Guid temp;
			var nextChunk = reader.NextTrimmedChunk();
			if (Guid.TryParse(nextChunk, out temp))
				result = temp;
			return result;
		}

		public static string NextComment(this TextReader reader)
		{
			// Discards one character before reading the '!'-delimited chunk.
			reader.Read();
			return reader.NextChunk().TrimEnd(' ');
		}

		/// <summary>
		/// Expects the reader to be positioned before the opening bracket. The returned text
		/// includes the brackets and any text read before them.
		/// </summary>
		public static string UpToClosingBracket(this TextReader reader, char openBracketChar)
		{
			char closeBracketChar;
			var openBracketCount = 0;
			var text = "";

			switch (openBracketChar)
			{
				case '(':
					closeBracketChar = ')';
					break;
				case '{':
					closeBracketChar = '}';
					break;
				case '[':
					closeBracketChar = ']';
					break;
				case '<':
					closeBracketChar = '>';
					break;
				default:
					throw new InvalidDataException();
			}

			var isOpenBracket = false;
			var isCloseBracket = false;
			while (true)
			{
				// The lambda records which bracket kind ended this read. For "(a(b)c)d" the reads
				// are "(", "a(", "b)" and "c)", giving counts 1, 2, 1 and 0, so the method returns
				// "(a(b)c)" and leaves "d" unread.
				var chr = reader.ReadUntil(ch =>
				{
					isOpenBracket = ch == openBracketChar;
					isCloseBracket = ch == closeBracketChar;
					return isOpenBracket || isCloseBracket;
				});
				// At the end of input, whatever has been gathered so far is returned, even when
				// the brackets are unbalanced.
				if (chr == null)
					return text;
				text += chr;

				if (isOpenBracket)
					openBracketCount++;
				else
				{
					openBracketCount--;

					if (openBracketCount == 0)
						return text;
				}

			}
		}

		public static bool AtEnd(this TextReader reader)
		{
			return reader.Peek() == -1;
		}
	}
}

using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common
{
	public static class TextReaderExtension
	{
		/// <summary>
		/// returns null if there is no more source
		/// </summary>
		public static string UpTo(this TextReader reader, char charToFind)
		{
			var sb = new StringBuilder();
			int charOrEOS;
			do
			{
				charOrEOS = reader.Read();
				if (charOrEOS >= 0 && charOrEOS != charToFind)
				{
					sb.Append((char)charOrEOS);
				}
			}
			while (charOrEOS >= 0 && charOrEOS != charToFind);
			return sb.Length == 0 && charOrEOS < 0 ? null : sb.ToString();
		}

		/// <summary>
		/// returns null if there is no more source
		/// </summary>
		/// <param name="func">return true as long as the char found matches your criterion - the right place to skip
		/// Use it like this: string s = reader.ReadWhile(ch => ch != ',')</param>
		public static string ReadWhile(this TextReader reader, Func<char, bool> func)
		{
			var sb = new StringBuilder();
			int charOrEOF;
			char ch = '\0';
			bool isTrue;
			do
			{
				// use peek because we don't want to consume the matching (true) char
				charOrEOF = reader.Peek();
				if (charOrEOF >= 0)
				{
					ch = (char)charOrEOF;
					isTrue = func(ch);
				}
				else
				{
					isTrue = false;
				}

				if (isTrue)
				{
					sb.Append(ch);
					reader.Read();
				}
			}
			while (isTrue);
			return sb.Length == 0 && charOrEOF < 0 ? null : sb.ToString();
		}

		/// <summary>
		/// returns null if there is no more source
		/// </summary>
		public static string ReadUntil(this TextReader reader, Func<char, bool> func)
		{
			var sb = new StringBuilder();
			int charOrEOF;
			bool isTrue;
			do
			{
				charOrEOF = reader.Read();
				if (charOrEOF >= 0)
				{
					char ch = (char)charOrEOF;
					sb.Append(ch);
					isTrue = !func(ch);
				}
				else
				{
					isTrue = false;
				}
			}
			while (isTrue);
			return sb.Length == 0 && charOrEOF < 0 ? null : sb.ToString();
		}

		/// <summary>
		/// Returns false when the end is reached without a match; the matching character is left
		/// unread.
		/// </summary>
		public static bool SkipBefore(this TextReader reader, Func<char, bool> func)
		{
			bool found = false;
			bool isTrue;
			do
			{
				// use peek because we don't want to consume a matching (true) char
				int charOrEOF = reader.Peek();
				if (charOrEOF >= 0)
				{
					found = func((char)charOrEOF);
					isTrue = !found;
				}
				else
				{
					isTrue = false;
				}
				if (isTrue)
				{
					reader.Read();
				}
			}
			while (isTrue);
			return found;
		}

		/// <summary>
		/// may also skip the rest of the source to the end
		/// </summary>
		public static bool SkipTo(this TextReader reader, Func<char, bool> func)
		{
			bool wantedCharFound;
			int charOrEOS;
			do
			{
				charOrEOS = reader.Read();
				wantedCharFound = func((char)charOrEOS);
			}
			while (charOrEOS >= 0 && !wantedCharFound);
			return wantedCharFound;
		}

		/// <summary>
		/// may also skip the rest of the source to the end
		/// </summary>
		public static bool SkipTo(this TextReader reader, char charToSkipTo)
		{
			return SkipTo(reader, (ch) => ch.Equals(charToSkipTo));
		}

		/// <summary>
		/// may also skip the rest of the source to the end
		/// </summary>
		public static bool SkipToComma(this TextReader reader)
		{
			return SkipTo(reader, ',');
		}

		/// <summary>
		/// because we read a chunk, we should also be here for a chunk to be read without having to SkipBefore
		/// or we return null if nothing left to do
		/// </summary>
		public static string UpToComma(this TextReader reader)
		{
			return UpTo(reader, ',');
		}

		/// <summary>
		/// reads everything until the given char - which handles '!!' as a quoted ! - if charToFind is '!' 
		/// which is the default, too
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="charToFind"></param>
		/// <returns>The next chunk or null if no more chunks to read</returns>
		public static string NextChunk(this TextReader reader, char charToFind)
		{
			var sb = new StringBuilder();
			string s;
			bool doubleChar;
			int doubleCarCharValue = charToFind;
			do
			{
				s = reader.UpTo(charToFind);

				if (s != null)
				{
					sb.Append(s);
				}

				// handle quoted chars by checking for double char char values
				doubleChar = reader.Peek() == doubleCarCharValue;
				if (doubleChar)
				{
					reader.Read();
					sb.Append(charToFind);
				}
			}
			while (doubleChar);

			// Returns null only when nothing was read and input is exhausted; an empty field
			// between two delimiters gives "".
			return sb.Length == 0 && s == null ? null : sb.ToString();
		}

		public static string NextChunk(this TextReader reader)
		{
			return reader.NextChunk('!');
		}

		public static string NextTrimmedChunk(this TextReader reader)
		{
			// Throws at end of input because NextChunk returns null.
			return reader.NextChunk().Trim();
		}

		public static int NextNumber(this TextReader reader)
		{
			var numberString = 0;
			// Digits and '-' are taken together, so "3-4" reaches Convert.ToInt32 and throws; no
			// number at all gives 0.
			reader.SkipBefore(ch => Char.IsDigit(ch) || ch.Equals('-'));
			var result = reader.ReadWhile(ch => Char.IsDigit(ch) || ch.Equals('-'));
			if (result != null)
			{
				numberString = Convert.ToInt32(result);
			}
			return numberString;
		}

		public static string NextOrMax(this TextReader reader, int amount)
		{
			char[] chars = new char[amount];
			int numberOfChars = reader.Read(chars, 0, amount);
			return new string(chars, 0, numberOfChars); // should also work if this does not read amount chars
		}

		public static string NextNumberString(this TextReader reader)
		{
			reader.SkipBefore(ch => Char.IsDigit(ch) || ch.Equals('-'));
			return reader.ReadWhile(ch => Char.IsDigit(ch) || ch.Equals('-'));
		}

		public static long NextLongNumber(this TextReader reader)
		{
			var longNumberString = 0L;
			var stringResult = reader.NextNumberString();
			if (stringResult != null)
			{
				longNumberString =  Convert.ToInt64(stringResult);
			}
			return longNumberString;
		}

		public static int NextListEntryNumber(this TextReader reader)
		{
			return Convert.ToInt32(reader.NextListEntryString());
		}

		public static string NextListEntryString(this TextReader reader)
		{
			// Throws at end of input, since UpToComma returns null there.
			return reader.UpToComma().Trim();
		}

		public static DateTime NextDateTimeListEntry(this TextReader reader)
		{
			return DateTimeConverter.FromSeconds(Convert.ToInt64(NextListEntryString(reader)));
		}

		public static DateTime NextDateTime(this TextReader reader)
		{
			return DateTimeConverter.FromSeconds(Convert.ToInt64(reader.NextNumberString()));
		}

		public static string NextChunkListEntry(this TextReader reader)
		{
			string chunk = reader.NextChunk();
			reader.SkipToComma();
			// The comma after the chunk is skipped, together with anything between them.
			return chunk.Trim();
		}

		public static void SkipWhiteSpaces(this TextReader reader)
		{
			reader.SkipBefore(ch => !Char.IsWhiteSpace(ch));
		}

		public static bool PeekFor(this TextReader reader, char ch)
		{
			if (reader.Peek() != ch)
			{
				return false;
			}
			reader.Read();
			return true;
		}

		public static bool HasMoreListEntries(this TextReader reader)
		{
			reader.SkipWhiteSpaces();
			return reader.PeekFor(',');
		}

		public static Guid? NextGuid(this TextReader reader)
		{
			Guid? gv = null;
			if (Guid.TryParse(reader.NextTrimmedChunk(), out var result))
			{
				gv = result;
			}
			return gv;
		}

		public static string NextComment(this TextReader reader)
		{
			// Drops one leading character before reading the chunk; throws at end of input.
			reader.Read();
			return reader.NextChunk().TrimEnd(' ');
		}

		/// <summary>
		/// Returns the text up to and including the bracket that balances the first opening one, or
		/// all remaining text if it never balances. A closing bracket met before any opening one
		/// ends the read with the counter at -1 only if it later returns to 0.
		/// </summary>
		public static string UpToClosingBracket(this TextReader reader, char openBracketChar)
		{
			char closeBracketChar;
			int bc = 0;
			string s = string.Empty;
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
			bool isOpenBracket = false;
			bool isCloseBracket = false;
			while (true)
			{
				string us = reader.ReadUntil(ch =>
				{
					isOpenBracket = ch == openBracketChar;
					isCloseBracket = ch == closeBracketChar;
					return isOpenBracket || isCloseBracket;
				});
				if (us == null)
				{
					break;
				}
				s += us;
				if (isOpenBracket)
				{
					bc++;
				}
				else
				{
					bc--;
					if (bc == 0)
					{
						break;
					}
				}
			}
			return s;
		}

		public static Point? NextPoint(this TextReader reader)
		{
			// Returns null if either coordinate is missing; the first one is consumed even then.
			string s = reader.NextNumberString();
			if (s == null)
			{
				return null;
			}
			string s2 = reader.NextNumberString();
			if (s2 == null)
			{
				return null;
			}
			return new Point(Convert.ToInt32(s), Convert.ToInt32(s2));
		}
	}
}

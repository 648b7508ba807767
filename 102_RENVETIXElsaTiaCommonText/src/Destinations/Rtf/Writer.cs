using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Common.Text.Destinations.Rtf
{
	/// <summary>
	/// Provides an interface for writing an RTF document.
	/// </summary>
	internal class Writer
	{
		#region Construction
		/// <summary>
		/// Windows-1252; every "\'hh" byte written by WriteText is interpreted in this code page.
		/// </summary>
		public const int CodePage = 1252;

		private readonly Stream OutputStream;

		public static Writer CreateTemporaryWriter()
		{
			return new Writer(new MemoryStream());
		}

		/// <summary>
		/// Lowercase ASCII hex digits, indexed by nibble value.
		/// </summary>
		private static readonly byte[] HexDigits = "0123456789abcdef".Select(c => (byte)c).ToArray();

		/// <summary>
		/// Scratch space reused across calls, so a single Writer must not be shared across threads.
		/// </summary>
		private readonly byte[] Buffer = new byte[32];
		#endregion
		#region Methods
		public Writer(Stream outputStream)
		{
			Contract.RequiresNotNull(outputStream, nameof(outputStream));

			OutputStream = outputStream;
		}

		public void WriteControlWord(string controlWord)
		{
			Contract.RequiresNotNull(controlWord, nameof(controlWord));

			if (controlWord.Length == 0)
				return;
			WriteControlWordWorker(controlWord);
			// The trailing space ends the control word and is consumed by RTF readers, so
			// following text cannot merge into it.
			OutputStream.WriteByte((byte)' ');
		}

		public void WriteControlWord(string controlWord, int value)
		{
			Contract.RequiresNotNull(controlWord, nameof(controlWord));

			if (controlWord.Length == 0)
				return;
			WriteControlWordWorker(controlWord);
			// Values within the range of short use the allocation-free digit encoder; larger
			// values fall back to string formatting.
			if (value.IsBetween(short.MinValue, short.MaxValue))
			{
				var buffer = new IntegerEcodeBuffer();
				buffer.Encode((short)value);
				buffer.WriteToStream(OutputStream);
			}
			else
				WriteControlWordWorker(value.ToString(CultureInfo.InvariantCulture));
			OutputStream.WriteByte((byte)' ');
		}

		private void WriteControlWordWorker(string controlWord)
		{
			// Control words are ASCII only; the plain byte cast is correct only under that
			// assumption.
			if (controlWord.Length <= Buffer.Length)
			{
				for (int i = 0; i < controlWord.Length; i++)
					Buffer[i] = (byte)controlWord[i];
				OutputStream.Write(Buffer, 0, controlWord.Length);
			}
			else
			{
				var bytes = Encoding.ASCII.GetBytes(controlWord);
				OutputStream.Write(bytes, 0, bytes.Length);
			}
		}

		public void WriteText(string value)
		{
			if (string.IsNullOrEmpty(value))
				return;

			for (int i = 0; i < value.Length; i++)
			{
				var ch = value[i];
				// ASCII characters are written directly apart from tabs, newlines, other control
				// characters and the three RTF special characters.
				if (ch <= 127)
				{
					//We can write this character as-Ascii. However, there are a handful of special characters in RTF that need to be escaped, plus tabs and newlines which must be replaced with known control words.

					const byte Bs = (byte)'\\';
					const byte Tb = (byte)'t';

					if (ch == '\t')
					{
						OutputStream.WriteByte(Bs);
						OutputStream.WriteByte((byte)Tb);
						OutputStream.WriteByte((byte)'a');
						OutputStream.WriteByte((byte)'b');
						OutputStream.WriteByte((byte)' ');
					}
					else if (ch == '\n')
					{
						OutputStream.WriteByte(Bs);
						OutputStream.WriteByte((byte)'l');
						OutputStream.WriteByte((byte)'i');
						OutputStream.WriteByte((byte)'n');
						OutputStream.WriteByte((byte)'e');
						OutputStream.WriteByte((byte)' ');
					}
					else if (ch <= 0x1F)
					{
						//Skip any other characters that aren't safe to write and have no substitute.
						continue;
					}
					else
					{
						//This character is completely representable in ASCII, but some need to be escaped via a backslash:
						switch (ch)
						{
							case '\\':
							case '{':
							case '}':
								OutputStream.WriteByte(Bs);
								break;
						}
						OutputStream.WriteByte((byte)ch);
					}
					// Every ASCII path ends here, so the code-page mapping below only sees
					// characters above 127.
					continue;
				}

				//We must convert this character to a supported one. The first step is figuring out what its code page representation is.
				bool writeAsHex;
				if (ch <= 255)
				{
					if (ch <= 0x9F)
					{
						switch (ch)
						{
							case '\x81':
							case '\x8d':
							case '\x8f':
							case '\x90':
							case '\x9d':
								//These characters are unused and certain versions of Windows cannot translate them back.
								//Make this special case explicit.
								writeAsHex = true;
								break;
							default:
								writeAsHex = false;
								break;
						}
					}
					else if (ch == '\u00a0' /* nbsp */)
					{
						const byte Bs = (byte)'\\', Bang = (byte)'~';
						OutputStream.WriteByte(Bs);
						OutputStream.WriteByte(Bang);
						continue;
					}
					else if (ch == '\u00AD'/* hyphen */)
					{
						//Although the RTF Specification claims that the 0xAD character doesn't work in Windows, it no longer seems to be true. However, we'll leave this hack here for legacy compliance.
						const byte Bs = (byte)'\\', Dash = (byte)'-';
						OutputStream.WriteByte(Bs);
						OutputStream.WriteByte(Dash);
						continue;
					}
					else
						writeAsHex = true;
				}
				else
				{
					writeAsHex = true;
					// Maps Unicode characters that have a Windows-1252 slot to that byte so they
					// can be written as "\'hh"; for example, U+20AC becomes "\'80".
					if (ch == '\u0152' /* capital OE ligature: Œ */)
						ch = '\x8c';
					else if (ch == '\u0153' /* lowercase oe ligature: œ */)
						ch = '\x9c';
					else if (ch == '\u0160' /* capital S with caron: Š */)
						ch = '\x8a';
					else if (ch == '\u0161' /* lowercase s with caron: š */)
						ch = '\x9a';
					else if (ch == '\u0178' /* uppercase Y with diaeresis: Ÿ */)
						ch = '\x9f';
					else if (ch == '\u017d' /* capital Z with caron */)
						ch = '\x8e';
					else if (ch == '\u017e' /* lowercase z with caron */)
						ch = '\x9e';
					else if (ch == '\u0192' /* latin small f with hook */)
						ch = '\x83';
					else if (ch == '\u02c6' /* modifier letter circumflex accent */)
						ch = '\x88';
					else if (ch == '\u02dc' /* small tilde */)
						ch = '\x98';
					else if ((ch & 0xff00) == 0x2000)
					{
						if (ch == '\u2011' /* non breaking hyphen */)
							//A hack needed to make this character functional but which is not in the RTF Specification.
						{
							const byte Bs = (byte)'\\', Underscore = (byte)'_';
							OutputStream.WriteByte(Bs);
							OutputStream.WriteByte(Underscore);
							continue;
						}
						else if (ch == '\u2028' /* line separator */)
							//A hack needed to make this character functional but which is not in the RTF Specification.
						{
							const byte Bs = (byte)'\\', LLetter = (byte)'l', I = (byte)'i', N = (byte)'n', E = (byte)'e';
							OutputStream.WriteByte(Bs);
							OutputStream.WriteByte(LLetter);
							OutputStream.WriteByte(I);
							OutputStream.WriteByte(N);
							OutputStream.WriteByte(E);
							OutputStream.WriteByte((byte)' ');
							// A trailing space is written after "\line" here, as in the '\n'
							// case, so the next text byte is not read as part of the control word.
							continue;
						}
						else if (ch == '\u2013' /* en dash */)
							ch = '\x96';
						else if (ch == '\u2014' /* em dash */)
							ch = '\x97';
						else if (ch == '\u2018' /* leftward quote */)
							ch = '\x91';
						else if (ch == '\u2019' /* rightward quote */)
							ch = '\x92';
						else if (ch == '\u201A' /* comma left */)
							ch = '\x82';
						else if (ch == '\u201C' /* leftward double quote */)
							ch = '\x93';
						else if (ch == '\u201D' /* rightward double quote */)
							ch = '\x94';
						else if (ch == '\u201E' /* comma double left */)
							ch = '\x84';
						else if (ch == '\u2020' /* dagger */)
							ch = '\x86';
						else if (ch == '\u2021' /* double dagger */)
							ch = '\x87';
						else if (ch == '\u2022' /* bullet */)
							ch = '\x95';
						else if (ch == '\u2026' /* ellipsis */)
							ch = '\x85';
						else if (ch == '\u2030' /* per mille sign */)
							ch = '\x89';
						else if (ch == '\u2039' /* single left angle quote */)
							ch = '\x8b';
						else if (ch == '\u203A' /* single right angle quote */)
							ch = '\x9b';
						else if (ch == '\u20ac' /* euro sign */)
							ch = '\x80';
						else
							writeAsHex = false;
					}
					else if (ch == '\u2122' /* trademark */)
						ch = '\x99';
					else
						writeAsHex = false;
				}

				// Hex output uses only the low byte, which is valid only when ch has been mapped
				// into 0x00-0xFF above.
				if (writeAsHex)
				{
					OutputStream.WriteByte((byte)'\\');
					OutputStream.WriteByte((byte)'\'');
					OutputStream.WriteByte(HexDigits[(ch & 0xF0) >> 4]);
					OutputStream.WriteByte(HexDigits[(ch & 0x0F)]);
				}
				else
				{
					var buffer = new IntegerEcodeBuffer();
					OutputStream.WriteByte((byte)'\\');
					OutputStream.WriteByte((byte)'u');
					buffer.Encode(ch);
					buffer.WriteToStream(OutputStream);
					OutputStream.WriteByte((byte)'?');
				}
			}
		}

		public void OpenGroup(bool formatOnNewLine = false)
		{
			if (formatOnNewLine)
				OutputStream.WriteByte((byte)'\n');
			OutputStream.WriteByte((byte)'{');
		}

		public void OpenIgnorableGroup(bool formatOnNewLine = false)
		{
			// "\*" directly after "{" marks the group as one that readers may skip if they do not
			// recognise its destination.
			OpenGroup(formatOnNewLine);
			OutputStream.WriteByte((byte)'\\');
			OutputStream.WriteByte((byte)'*');
		}

		public void CloseGroup(bool formatOnNewLine = false)
		{
			OutputStream.WriteByte((byte)'}');
			if (formatOnNewLine)
				OutputStream.WriteByte((byte)'\n');
		}

		public void WriteContents(Stream stream)
		{
			if (stream == null)
				return;
			stream.CopyTo(OutputStream);
		}

		/// <summary>
		/// Copies everything the other writer has produced so far, then restores its position so
		/// that writer can keep appending. This requires a seekable stream, such as the
		/// MemoryStream from CreateTemporaryWriter.
		/// </summary>
		public void WriteContents(Writer writer)
		{
			var stream = writer.OutputStream;
			var oldPosition = stream.Position;
			stream.Position = 0;
			try
			{
				WriteContents(stream);
			}
			finally
			{
				stream.Position = oldPosition;
			}
		}

		public void WriteHexEncoded(Stream stream)
		{
			Contract.RequiresNotNull(stream, nameof(stream));

			var readBuffer = new byte[4096];
			for (;;)
			{
				int readCount = stream.Read(readBuffer, 0, readBuffer.Length);
				if (readCount == 0)
					break;
				WriteHexEncoded(readBuffer, 0, readCount);
			}
		}

		public void WriteHexEncoded(byte[] buffer, int offset = 0, int count = -1)
		{
			Contract.RequiresNotNull(buffer, nameof(buffer));
			if (offset < 0)
				throw new ArgumentOutOfRangeException(nameof(offset));
			// A negative count means "to the end of the buffer".
			if (count < 0)
				count = buffer.Length - offset;
			if (count < 0)
				throw new ArgumentOutOfRangeException(nameof(count));
			if (buffer.Length - offset < count)
				throw new ArgumentException();

			int end = offset + count;
			for (int i = offset; i < end; i++)
			{
				byte value = buffer[i];
				OutputStream.WriteByte(HexDigits[(value & 0xF0) >> 4]);
				OutputStream.WriteByte(HexDigits[(value & 0x0F)]);
			}
		}
		#endregion

		#region Nested types
		/// <summary>
		/// The digit bytes overlay the long field, so setting Buffer = 0 clears all of them at
		/// once. Bytes are stored least significant digit first, and a zero byte means "unused".
		/// Digit1 is always a digit character, so the value 0 still prints as "0".
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		private struct IntegerEcodeBuffer
		{
			[FieldOffset(0)]
			private long Buffer;
			[FieldOffset(0)]
			private byte Digit1;
			[FieldOffset(1)]
			private byte Digit2;
			[FieldOffset(2)]
			private byte Digit3;
			[FieldOffset(3)]
			private byte Digit4;
			[FieldOffset(4)]
			private byte Digit5;
			[FieldOffset(5)]
			private byte Digit6;
			public void Encode(short val)
			{
				Buffer = 0;
				int value;
				byte sign;
				if (val >= 0)
				{
					value = val;
					sign = 0;
				}
				else
				{
					// Negating in int avoids overflow for short.MinValue: 32768 has five digits
					// and its sign goes into Digit6.
					value = -val;
					sign = (byte)'-';
				}
				Digit1 = (byte)('0' + (value % 10));
				value /= 10;
				if (value == 0)
				{
					Digit2 = sign;
					return;
				}
				Digit2 = (byte)('0' + (value % 10));
				value /= 10;
				if (value == 0)
				{
					Digit3 = sign;
					return;
				}
				Digit3 = (byte)('0' + (value % 10));
				value /= 10;
				if (value == 0)
				{
					Digit4 = sign;
					return;
				}
				Digit4 = (byte)('0' + (value % 10));
				value /= 10;
				if (value == 0)
				{
					Digit5 = sign;
					return;
				}
				Digit5 = (byte)('0' + (value % 10));
				Digit6 = sign;
				return;
			}
			
			public void Encode(char ch) => Encode((short)ch);
			
			/// <summary>
			/// Writes the bytes in reverse order, from sign to least significant digit, skipping
			/// empty slots; -42 is stored as '2','4','-' and written as "-42".
			/// </summary>
			public void WriteToStream(Stream stream)
			{
				if (Digit6 != 0)
					stream.WriteByte(Digit6);
				if (Digit5 != 0)
					stream.WriteByte(Digit5);
				if (Digit4 != 0)
					stream.WriteByte(Digit4);
				if (Digit3 != 0)
					stream.WriteByte(Digit3);
				if (Digit2 != 0)
					stream.WriteByte(Digit2);
				if (Digit1 != 0)
					stream.WriteByte(Digit1);
			}

			public override string ToString()
			{
				var stream = new MemoryStream();
				WriteToStream(stream);
				var chars = new byte[stream.Length];
				stream.Position = 0;
				stream.Read(chars, 0, chars.Length);
				return Encoding.ASCII.GetString(chars);
			}
		}
		#endregion
	}
}

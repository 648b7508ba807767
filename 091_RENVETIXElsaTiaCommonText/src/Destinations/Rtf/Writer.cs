using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace RENVETIX.ElsaTia.Common.Text.Destinations.Rtf {

internal class Writer {

	/// <summary>
	/// Scratch array reused by WriteControlWordWorker on each call on this instance; words longer
	/// than 32 characters bypass it.
	/// </summary>
	private readonly byte[] Buffer = new byte[32];

	// 0  - 9  => 0..9
	// 10 - 15 => a..f
	private static readonly byte[] HexDigits =
		new byte[] {
			(byte)'0', (byte)'1', (byte)'2', (byte)'3', (byte)'4', (byte)'5', (byte)'6', (byte)'7', (byte)'8', (byte)'9', (byte)'a', (byte)'b', (byte)'c', (byte)'d', (byte)'e', (byte)'f'
		};

	/// <summary>
	/// Code page number matching the Windows-1252 codes that WriteText emits in \'XX form.
	/// </summary>
	public const int CodePage = 1252;

	private readonly Stream OutputStream;

	public static Writer CreateTemporaryWriter() {
		return new Writer(new MemoryStream());
	} // CreateTemporaryWriter()

	public Writer(Stream outputStream) {
		Contract.RequiresNotNull(outputStream, nameof(outputStream));

		OutputStream = outputStream;
	} // Writer()

	/// <summary>
	/// The word is written exactly as given, so it must carry its own backslash. A trailing space
	/// ends it, and an empty word writes nothing at all.
	/// </summary>
	public void WriteControlWord(string controlWord) {
		Contract.RequiresNotNull(controlWord, nameof(controlWord));

		if(controlWord.Length == 0) {
			return;
		}

		WriteControlWordWorker(controlWord);
		OutputStream.WriteByte((byte)' ');
	} // WriteControlWord()

	public void WriteControlWord(string controlWord, int value) {
		Contract.RequiresNotNull(controlWord, nameof(controlWord));

		if(controlWord.Length == 0) {
			return;
		}

		WriteControlWordWorker(controlWord);

		// Values in the short range go through IntegerEcodeBuffer without building a string, and
		// other values are formatted with the invariant culture. Either way the digits follow the
		// word directly, as in \fs24 followed by a space.
		if(value.IsBetween(short.MinValue, short.MaxValue)) {
			var buffer = new IntegerEcodeBuffer();
			buffer.Encode((short)value);
			buffer.WriteToStream(OutputStream);
		} else {
			WriteControlWordWorker(
				value.ToString(CultureInfo.InvariantCulture));
		}

		OutputStream.WriteByte((byte)' ');
	} // WriteControlWord()

	private void WriteControlWordWorker(string controlWord) {
		// Short words are copied char by char into the shared Buffer and written in one call;
		// longer ones are encoded with Encoding.ASCII.
		if(controlWord.Length <= Buffer.Length) {
			for(int i = 0; i < controlWord.Length; i++) {
				Buffer[i] = (byte)controlWord[i];
			}
			OutputStream.Write(Buffer, 0, controlWord.Length);
		} else {
			byte[] bytes = Encoding.ASCII.GetBytes(controlWord);
			OutputStream.Write(bytes, 0, bytes.Length);
		}
	} // WriteControlWordWorker()

	public void WriteText(string value) {
		if(string.IsNullOrEmpty(value)) {
			return;
		}

		for(int i = 0; i < value.Length; i++) {
			Char ch = value[i];
			if(ch <= 127) {
				// 00 - 1f control chars
				// 20 - 7f ASCII chars
				switch(ch) {
					case '\\': // escape backslash
						OutputStream.WriteByte((byte)'\\');
						OutputStream.WriteByte((byte)'\\');
						break;
					case '{': // escape braces
						OutputStream.WriteByte((byte)'\\');
						OutputStream.WriteByte((byte)'{');
						break;
					case '}': // escape braces
						OutputStream.WriteByte((byte)'\\');
						OutputStream.WriteByte((byte)'}');
						break;
					case '\t': // tab
						OutputStream.WriteByte((byte)'\\');
						OutputStream.WriteByte((byte)'t');
						OutputStream.WriteByte((byte)'a');
						OutputStream.WriteByte((byte)'b');
						OutputStream.WriteByte((byte)' ');
						break;
					case '\n': // new line
						OutputStream.WriteByte((byte)'\\');
						OutputStream.WriteByte((byte)'l');
						OutputStream.WriteByte((byte)'i');
						OutputStream.WriteByte((byte)'n');
						OutputStream.WriteByte((byte)'e');
						OutputStream.WriteByte((byte)' ');
						break;
					// Any other control character below 32, such as a carriage return, is dropped;
					// codes 32 to 127 are written as single bytes.
					default:
						if(ch > 31) {
							OutputStream.WriteByte((byte)ch);
						}
						break;
				}
			} else {
				// character codes above 127 with a code in Windows-1252 are written in 8-bit
				// notation (\'XX), all others are written as escape sequence \uNNNNN followed
				// by a '?' as replacement character for readers without unicode support.
				bool writeAsUnicode = false;
				if(ch <= 255) {
					// Latin-1 range: codes 0xA0 to 0xFF equal their Windows-1252 codes and go out
					// in \'XX form, so é (0xE9) becomes \'e9.
					switch(ch) {
						// These five codes leave writeAsUnicode false, so they are written in \'XX
						// form with their own value.
						case '\u0081':
						case '\u008D':
						case '\u008F':
						case '\u0090':
						case '\u009D':
							// UNDEFINED characters in Windows-1252
							break;
						case '\u00a0': // NON-BREAKING WHITESPACE
							OutputStream.WriteByte((byte)'\\');
							OutputStream.WriteByte((byte)'~');
							continue;
						case '\u00AD': // SOFT HYPHEN
							OutputStream.WriteByte((byte)'\\');
							OutputStream.WriteByte((byte)'-');
							continue;
						default:
							// the remaining codes 80 - 9f stand for other characters in Windows-1252
							writeAsUnicode = ch <= '\u009f';
							break;
					}
				} else {
					// Convert Unicode char to its Windows-1252 code
					switch(ch) {
						case '\u0152':
							ch = '\u008c';
							break;
						case '\u0153':
							ch = '\u009c';
							break;
						case '\u0160':
							ch = '\u008a';
							break;
						case '\u0161':
							ch = '\u009a';
							break;
						case '\u0178':
							ch = '\u009f';
							break;
						case '\u017d':
							ch = '\u008e';
							break;
						case '\u017e':
							ch = '\u009e';
							break;
						case '\u0192':
							ch = '\u0083';
							break;
						case '\u02c6':
							ch = '\u0088';
							break;
						case '\u02dc':
							ch = '\u0098';
							break;
						default:
							// Only characters from U+2000 to U+20FF are checked in this switch;
							// U+2122 is handled by the else-if below.
							if((ch & 0xff00) == 0x2000) {
								switch(ch) {
									// A non-breaking hyphen becomes \_ and a line separator
									// becomes \line; as above, continue skips the final write.
									case '\u2011':
										OutputStream.WriteByte((byte)'\\');
										OutputStream.WriteByte((byte)'_');
										continue;
									case '\u2028':
										OutputStream.WriteByte((byte)'\\');
										OutputStream.WriteByte((byte)'l');
										OutputStream.WriteByte((byte)'i');
										OutputStream.WriteByte((byte)'n');
										OutputStream.WriteByte((byte)'e');
										OutputStream.WriteByte((byte)' ');
										continue;
									case '\u2013':
										ch = '\u0096';
										break;
									case '\u2014':
										ch = '\u0097';
										break;
									case '\u2018':
										ch = '\u0091';
										break;
									case '\u2019':
										ch = '\u0092';
										break;
									case '\u201a':
										ch = '\u0082';
										break;
									case '\u201c':
										ch = '\u0093';
										break;
									case '\u201d':
										ch = '\u0094';
										break;
									case '\u201e':
										ch = '\u0084';
										break;
									case '\u2020':
										ch = '\u0086';
										break;
									case '\u2021':
										ch = '\u0087';
										break;
									case '\u2022':
										ch = '\u0095';
										break;
									case '\u2026':
										ch = '\u0085';
										break;
									case '\u2030':
										ch = '\u0089';
										break;
									case '\u2039':
										ch = '\u008b';
										break;
									case '\u203a':
										ch = '\u009b';
										break;
									case '\u20ac':
										ch = '\u0080';
										break;
									default:
										writeAsUnicode = true;
										break;
								}
							} else if(ch == '\u2122') {
								ch = '\u0099';
							} else {
								writeAsUnicode = true;
							}
							break;
					}
				}

				if(writeAsUnicode) {
					var buffer = new IntegerEcodeBuffer();

					OutputStream.WriteByte((byte)'\\');
					OutputStream.WriteByte((byte)'u');

					buffer.Encode(ch);
					buffer.WriteToStream(OutputStream);

					OutputStream.WriteByte((byte)'?');
				} else {
					// Writes two lowercase hex digits of the code, after any remapping: € is
					// mapped to 0x80 and written as \'80.
					OutputStream.WriteByte((byte)'\\');
					OutputStream.WriteByte((byte)'\'');
					OutputStream.WriteByte(HexDigits[(ch & 0xf0) >> 4]);
					OutputStream.WriteByte(HexDigits[ch & 0xf]);
				}
			}
		}
	} // WriteText()

	/// <summary>
	/// A newline before the brace only lays out the output, since RTF readers ignore raw line
	/// breaks.
	/// </summary>
	public void OpenGroup(bool formatOnNewLine = false) {
		if(formatOnNewLine) {
			OutputStream.WriteByte((byte)'\n');
		}
		OutputStream.WriteByte((byte)'{');
	} // OpenGroup()

	/// <summary>
	/// Writes {\* so that readers which do not know the group's destination skip the whole group.
	/// </summary>
	public void OpenIgnorableGroup(bool formatOnNewLine = false) {
		OpenGroup(formatOnNewLine);
		OutputStream.WriteByte((byte)'\\');
		OutputStream.WriteByte((byte)'*');
	} // OpenIgnorableGroup()

	public void CloseGroup(bool formatOnNewLine = false) {
		OutputStream.WriteByte((byte)'}');
		if(formatOnNewLine) {
			OutputStream.WriteByte((byte)'\n');
		}
	} // CloseGroup()

	/// <summary>
	/// Copies from the source's current position to its end; a null stream writes nothing.
	/// </summary>
	public void WriteContents(Stream stream) {
		stream?.CopyTo(OutputStream);
	} // WriteContents()

	/// <summary>
	/// Copies all of another writer's output from position 0 and then restores its position, even
	/// on failure, so that writer can keep appending. Its stream must be seekable, as the
	/// MemoryStream from CreateTemporaryWriter is.
	/// </summary>
	public void WriteContents(Writer writer) {
		long writerPosition = writer.OutputStream.Position;
		writer.OutputStream.Position = 0;

		try {
			WriteContents(writer.OutputStream);
		} finally {
			writer.OutputStream.Position = writerPosition;
		}
	} // WriteContents()

	/// <summary>
	/// Reads 4096-byte chunks until Read returns 0, encoding each chunk as it arrives rather than
	/// holding the whole stream.
	/// </summary>
	public void WriteHexEncoded(Stream stream) {
		Contract.RequiresNotNull(stream, nameof(stream));

		var buffer = new byte[0x1000];

		while(true) {
			int readCount = stream.Read(buffer, 0, buffer.Length);
			if(readCount == 0) {
				break;
			}

			WriteHexEncoded(buffer, 0, readCount);
		}
	} // WriteHexEncoded()

	/// <summary>
	/// Emits two lowercase hex digits per byte with no separators, so 0x3C becomes 3c.
	/// </summary>
	public void WriteHexEncoded(byte[] buffer, int offset = 0, int count = -1) {
		Contract.RequiresNotNull(buffer, nameof(buffer));

		if(offset < 0) {
			throw new ArgumentOutOfRangeException(nameof(offset));
		}

		// A count of -1 means the rest of the buffer: length 10 and offset 2 give 8. An offset
		// beyond the end makes count negative, which throws below.
		if(count < 0) {
			count = buffer.Length - offset;
		}

		if(count < 0) {
			throw new ArgumentOutOfRangeException(nameof(count));
		}

		if(buffer.Length - offset < count) {
			throw new ArgumentException();
		}

		int end = offset + count;
		for(int i = offset; i < end; i++) {
			byte val = buffer[i];
			OutputStream.WriteByte(
				HexDigits[(val & 0xf0) >> 4]);
			OutputStream.WriteByte(
				HexDigits[val & 0xf]);
		}
	} // WriteHexEncoded()

	/// <summary>
	/// Overlays one long with six byte fields at offsets 0 to 5, so clearing Buffer clears every
	/// digit at once. Digit1 holds the lowest digit, and a zero byte marks an unused slot, which is
	/// why a sign byte of 0 means no sign.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	private struct IntegerEcodeBuffer {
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

		/// <summary>
		/// For example, -123 stores '3', '2' and '1' in Digit1 to Digit3 and '-' in Digit4. Five
		/// digit slots suffice, since short.MinValue negates to 32768 in int.
		/// </summary>
		public void Encode(short val) {
			Buffer = 0;

			int value;
			byte sign;
			if(val >= 0) {
				value = val;
				sign = 0;
			} else {
				value = -val;
				sign = (byte)'-';
			}

			Digit1 = (byte)('0' + (value % 10));
			value /= 10;
			if(value == 0) {
				Digit2 = sign;
				return;
			}

			Digit2 = (byte)('0' + (value % 10));
			value /= 10;
			if(value == 0) {
				Digit3 = sign;
				return;
			}

			Digit3 = (byte)('0' + (value % 10));
			value /= 10;
			if(value == 0) {
				Digit4 = sign;
				return;
			}

			Digit4 = (byte)('0' + (value % 10));
			value /= 10;
			if(value == 0) {
				Digit5 = sign;
				return;
			}

			Digit5 = (byte)('0' + (value % 10));
			Digit6 = sign;
		} // Encode()

		public void Encode(char ch) {
			Encode((short)ch);
		} // Encode()

		/// <summary>
		/// Writes from Digit6 down to Digit1, most significant first, skipping zero bytes; the
		/// digit '0' is 0x30, so a value of 0 still prints as 0.
		/// </summary>
		public void WriteToStream(Stream stream) {
			if(Digit6 != 0) {
				stream.WriteByte(Digit6);
			}

			if(Digit5 != 0) {
				stream.WriteByte(Digit5);
			}

			if(Digit4 != 0) {
				stream.WriteByte(Digit4);
			}

			if(Digit3 != 0) {
				stream.WriteByte(Digit3);
			}

			if(Digit2 != 0) {
				stream.WriteByte(Digit2);
			}

			if(Digit1 != 0) {
				stream.WriteByte(Digit1);
			}
		} // WriteToStream()

		/// <summary>
		/// Renders the same bytes as an ASCII string through a separate MemoryStream.
		/// </summary>
		public override string ToString() {
			var stream = new MemoryStream();
			this.WriteToStream(stream);

			var array = new byte[stream.Length];
			stream.Position = 0;
			stream.Read(array, 0, array.Length);

			return Encoding.ASCII.GetString(array);
		} // ToString()
	} // IntegerEncodeBuffer

} // Writer

} // namespace RENVETIX.ElsaTia.Common.Text.Destinations.Rtf

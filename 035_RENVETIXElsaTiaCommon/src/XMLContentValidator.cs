/*
 * Decides whether XML held in a file, a string or a byte array can be used, in steps: an optional
 * check that the text starts with an XML declaration, a full parse, and an optional root-name
 * check. Each step reopens the source through WithTextReaderDo, records the first issue and
 * exception, and advances State. The outcome is cached, so IsUsable normally does the work once,
 * and GetXMLRootElement hands out the parsed root.
 */
#nullable enable
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RENVETIX.ElsaTia.Common
{
	public class XMLContentValidator
	{
		public string? FullFilePathname { get; private set; }
		public string? Content { get; private set; }
		public byte[]? ByteContent { get; private set; }

		private string? _ExpectedRootElementName;
		/// <summary>
		/// Setting the name resets the cached result, so the next IsUsable validates again.
		/// </summary>
		public string? ExpectedRootElementName
		{
			get => _ExpectedRootElementName;
			set
			{
				_ExpectedRootElementName = value;
				State = ValidationState.Unspecified;
				ValidationIssue = ValidIssue.None;
				LastException = null;
			}
		}

		/// <summary>
		/// Only byte arrays over 100000 bytes count as expensive; files and strings never do, and
		/// for expensive content the header check is skipped.
		/// </summary>
		public bool IsContentAccessExpensive => ByteContent != null && ByteContent.Length > 100000L;
		public ValidIssue ValidationIssue { get; private set; }
		public Exception? LastException { get; private set; }

		private ValidationState State;
		private XElement? XMLElement;

		private XMLContentValidator()
		{
			ValidationIssue = ValidIssue.None;
		}

		/// <summary>
		/// A Final state answers from the cache. A recorded issue makes later calls return false
		/// without retrying unless forceRetry is set.
		/// </summary>
		public bool IsUsable(bool forceRetry = false)
		{
			if (State >= ValidationState.Final)
				return CanAccessXMLContent();

			if (forceRetry || ValidationIssue == ValidIssue.None)
			{
				State = ValidationState.Unspecified;
				ValidationIssue = ValidIssue.None;
				LastException = null;

				if (!IsContentAccessExpensive)
				{
					WithTextReaderDo((XMLReader) =>
					{
						try
						{
							// The content must start exactly with "<?xml"; a byte order mark is
							// consumed by the stream reader, but leading whitespace or a missing
							// declaration gives NoXMLHeaderFound.
							var Expected = "<?xml".ToCharArray();
							var Buffer = new char[Expected.Length];
							var ReadCount = XMLReader.ReadBlock(Buffer, 0, Buffer.Length);
							if ((ReadCount < Buffer.Length) || (! Expected.SequenceEqual(Buffer)))
								ValidationIssue = ValidIssue.NoXMLHeaderFound;
						}
						catch (Exception e)
						{
							LastException = e;
							ValidationIssue = ValidIssue.UnableToAccessContent;
						}
					});

					if (ValidationIssue != ValidIssue.None)
						return false;

					State = ValidationState.XMLHeaderChecked;
				}

				// The source is opened again because the first reader has already been consumed
				// and disposed.
				WithTextReaderDo((XMLReader) =>
				{
					try
					{
						XMLElement = XElement.Load(XMLReader);
					}
					catch (Exception e)
					{
						LastException = e;
						ValidationIssue = ValidIssue.FailedToLoadXML;
					}
				});

				if (ValidationIssue != ValidIssue.None)
					return false;

				State = ValidationState.XMLSyntaxChecked;

				if (!string.IsNullOrEmpty(ExpectedRootElementName))
				{
					// Only the local name is compared, ignoring case, so the expected name
					// "config" matches <Config> and <ns:CONFIG>.
					if ((XMLElement == null) || !XMLElement.Name.LocalName.Equals(ExpectedRootElementName, StringComparison.OrdinalIgnoreCase))
					{
						ValidationIssue = ValidIssue.UnexpectedRootName;
						return false;
					}

					State = ValidationState.XMLRootElementNameChecked;
				}

				// Final is reached with or without the root-name check.
				State = ValidationState.Final;
			}

			return CanAccessXMLContent();

			bool CanAccessXMLContent() => State == ValidationState.Final && ValidationIssue == ValidIssue.None;
		}

		/// <summary>
		/// Each call wraps the same cached XElement in a new SSDXElement.
		/// </summary>
		public SSDXElement? GetXMLRootElement()
		{
			if (! IsUsable())
				return null;

			if (XMLElement == null)
				return null;

			return new SSDXElement(XMLElement);
		}

		/// <summary>
		/// The file path takes precedence over Content, which takes precedence over ByteContent. A
		/// missing file records NoContentFound, and when no source is set the action does not run
		/// and no issue is recorded.
		/// </summary>
		private void WithTextReaderDo(Action<TextReader> action)
		{
			TextReader? Reader = null;
			Stream? Stream = null;

			if (! string.IsNullOrEmpty(FullFilePathname))
			{
				try
				{
					if (File.Exists(FullFilePathname))
						Stream = File.OpenRead(FullFilePathname);
					else
						ValidationIssue = ValidIssue.NoContentFound;
				}
				catch (Exception E)
				{
					ValidationIssue = ValidIssue.UnableToOpenFile;
					LastException = E;
				}

				if (Stream == null)
					return;
			}
			else if (! string.IsNullOrEmpty(Content))
			{
				Reader = new StringReader(Content!);
			}
			else if (ByteContent != null)
			{
				try
				{
					Stream = new MemoryStream(ByteContent);
				}
				catch (Exception E)
				{
					ValidationIssue = ValidIssue.UnableToAccessContent;
					LastException = E;
					return;
				}
			}

			if (Reader != null)
			{
				ExcecuteReaderAction(Reader, action);
				return;
			}

			if (Stream == null)
				return;

			// The stream is disposed even when creating the reader throws.
			using (Stream)
			{
				try
				{
					// A byte order mark decides the encoding; without one UTF-8 is assumed.
					Reader = new StreamReader(Stream, System.Text.Encoding.UTF8, detectEncodingFromByteOrderMarks: true);
					ExcecuteReaderAction(Reader, action);
				}
				catch (Exception E)
				{
					ValidationIssue = ValidIssue.UnableToAccessContent;
					LastException = E;
					return;
				}
			}
		}

		/// <summary>
		/// The reader is disposed after the action, and any exception escaping it is recorded as
		/// UnableToAccessContent.
		/// </summary>
		private void ExcecuteReaderAction(TextReader reader, Action<TextReader> action)
		{
			using (reader)
			{
				try
				{
					action.Invoke(reader);
				}
				catch (Exception E)
				{
					ValidationIssue = ValidIssue.UnableToAccessContent;
					LastException = E;
				}
			}
		}
		
		/// <summary>
		/// The file's existence is checked only when IsUsable runs. The string and byte factories
		/// return null for null or empty input.
		/// </summary>
		public static XMLContentValidator? ForFile(string fullFilePathname, string? expectedRootElementName = null)
		{
			return new XMLContentValidator
				{
					FullFilePathname = fullFilePathname,
					ExpectedRootElementName = expectedRootElementName
				};
		}

		public static XMLContentValidator? ForXMLString(string? xmlString, string? expectedRootElementName = null)
		{
			if (string.IsNullOrEmpty(xmlString))
				return null;
			
			return new XMLContentValidator
			{
				Content = xmlString,
				ExpectedRootElementName = expectedRootElementName
			};
		}
		
		public static XMLContentValidator? ForBytes(byte[]? byteContent, string? expectedRootElementName = null)
		{
			if ((byteContent == null) || (! byteContent.Any()))
				return null;
			
			return new XMLContentValidator
			{
				ByteContent = byteContent,
				ExpectedRootElementName = expectedRootElementName
			};
		}

		/// <summary>
		/// The numeric order matters: IsUsable tests State &gt;= Final, and the steps between stay
		/// below it.
		/// </summary>
		private enum ValidationState
		{
			Unspecified = 0,
			XMLHeaderChecked = 1,
			XMLSyntaxChecked = 2,
			XMLRootElementNameChecked = 3,
			Final = 100
		}
	}
}

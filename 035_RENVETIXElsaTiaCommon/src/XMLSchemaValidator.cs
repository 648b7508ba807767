/*
 * Validates XML from a file, a stream or an XElement, either against a given XmlSchema or, when
 * there is none, against the schemas the document names itself. Each static factory creates a
 * validator, validates at once and returns it so the caller can inspect the results. Every warning
 * and error reported while reading goes through ValidationEventHandler into one list, and IsValid
 * looks only at the errors, so warnings alone still count as valid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace RENVETIX.ElsaTia.Common
{
	public partial class XmlSchemaValidator
	{
		public XmlSchema? XmlSchema { get; private set; }
		public string? XmlFilePath { get; private set; }
		public Stream? XmlStream { get; private set; }
		public IReadOnlyList<XmlSchemaValidationResult> ValidationResults => _ValidationResults;
		public IEnumerable<XmlSchemaValidationError> ValidationErrors => ValidationResults.OfType<XmlSchemaValidationError>();
		public XmlSchemaValidationError? FirstValidationError => ValidationErrors.FirstOrDefault();
		/// <summary>
		/// Recomputed from the list on each call.
		/// </summary>
		public bool IsValid => ! ValidationErrors.Any();
		
		private readonly List<XmlSchemaValidationResult> _ValidationResults = new List<XmlSchemaValidationResult>();

		private bool ValidateSchema(XElement xElement, XmlSchema? xmlSchema)
		{
			// Without a schema, as for a file, the schemas that the element names itself apply.
			if (xmlSchema == null)
				return ValidateSchema(xElement);

			// A single schema is put into a set because XDocument validation takes a set.
			var SchemaSet = new XmlSchemaSet();
			SchemaSet.Add(xmlSchema);

			return ValidateSchema(xElement, SchemaSet);
		}

		/// <summary>
		/// Validates the element against the schemas in the set; all messages go to the results.
		/// </summary>
		private bool ValidateSchema(XElement xElement, XmlSchemaSet schemaSet)
		{
			new XDocument(xElement).Validate(schemaSet, ValidationEventHandler);
			return IsValid;
		}

		/// <summary>
		/// Validates the element against the schemas that it names itself (inline or by schema location).
		/// </summary>
		private bool ValidateSchema(XElement xElement)
		{
			// Reading to the end drives the validation; without the empty loop no events would be
			// raised.
			using (var Reader = XmlReader.Create(xElement.CreateReader(), CreateReaderSettings(null)))
				while (Reader.Read()) { }

			return IsValid;
		}

		/// <summary>
		/// Validates the file or the stream that the validator was made for, against XmlSchema, or when
		/// there is none, against the schemas that the document names itself.
		/// </summary>
		private bool ValidateSchema()
		{
			var Settings = CreateReaderSettings(XmlSchema);

			// The file path wins over the stream. A stream is read from its current position, and
			// since CloseInput is false by default it stays open after the reader is disposed.
			using (var Reader = XmlFilePath != null ? XmlReader.Create(XmlFilePath, Settings) : XmlReader.Create(XmlStream, Settings))
				while (Reader.Read()) { }

			return IsValid;
		}

		private XmlReaderSettings CreateReaderSettings(XmlSchema? xmlSchema)
		{
			var Settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
			// Warnings are requested so that they reach the handler too, for example when no
			// schema declares an element.
			Settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;

			if (xmlSchema != null)
				Settings.Schemas.Add(xmlSchema);
			else
				Settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema | XmlSchemaValidationFlags.ProcessSchemaLocation;

			Settings.ValidationEventHandler += ValidationEventHandler;
			return Settings;
		}

		private void ValidationEventHandler(object? sender, ValidationEventArgs e)
		{
			switch (e.Severity)
			{
				case XmlSeverityType.Warning:
					_ValidationResults.Add(new XmlSchemaValidationWarning(e.Message));
					break;
				
				case XmlSeverityType.Error:
					// Errors keep their position from the schema exception; other severities are
					// not recorded.
					_ValidationResults.Add(new XmlSchemaValidationError(e.Message, e.Exception.LineNumber, e.Exception.LinePosition));
					break;
			}
		}

		public static XmlSchemaValidator OnFile(string xmlFilePath, XmlSchema? xmlSchema)
		{
			Contract.RequiresNotEmpty(xmlFilePath, nameof(xmlFilePath));

			var Validator = new XmlSchemaValidator { XmlFilePath = xmlFilePath, XmlSchema = xmlSchema };
			Validator.ValidateSchema();
			return Validator;
		}
		
		public static XmlSchemaValidator OnFile(string xmlFilePath) => OnFile(xmlFilePath, xmlSchema: null);

		/// <summary>
		/// When the schema file holds errors ReadSchema returns null, and validation falls back to
		/// the schemas the document names itself; a missing schema file throws from File.OpenRead.
		/// </summary>
		public static XmlSchemaValidator OnFile(string xmlFilePath, string schemaFilePath)
		{
			var schema = ReadSchema(schemaFilePath);
			return OnFile(xmlFilePath, schema);
		}
		
		public static XmlSchemaValidator OnFile(string xmlFilePath, Stream schemaStream)
		{
			var schema = ReadSchema(schemaStream);
			return OnFile(xmlFilePath, schema);
		}
		
		/// <summary>
		/// The stream is read from its current position, and the caller keeps ownership of it.
		/// </summary>
		public static XmlSchemaValidator OnStream(Stream xmlStream, XmlSchema? xmlSchema)
		{
			Contract.RequiresNotNull(xmlStream, nameof(xmlStream));
			
			var Validator = new XmlSchemaValidator { XmlStream = xmlStream, XmlSchema = xmlSchema };
			Validator.ValidateSchema();
			return Validator;
		}
		
		public static XmlSchemaValidator On(XElement xElement)
		{
			Contract.RequiresNotNull(xElement, nameof(xElement));
			
			var Validator = new XmlSchemaValidator();
			Validator.ValidateSchema(xElement);
			return Validator;
		}
		
		public static XmlSchemaValidator On(XElement xElement, XmlSchema? xmlSchema)
		{
			Contract.RequiresNotNull(xElement, nameof(xElement));
			
			var Validator = new XmlSchemaValidator();
			Validator.ValidateSchema(xElement, xmlSchema);
			return Validator;
		}

		private static XmlSchema? ReadSchema(string schemaFilePath)
		{
			using var schemaStream = File.OpenRead(schemaFilePath);
			return ReadSchema(schemaStream);
		}
		
		public static XmlSchema? ReadSchema(Stream schemaStream)
		{
			var Failed = false;
			
			// Because a handler is passed, schema problems are reported through it instead of
			// thrown; Failed latches on the first error, and warnings are ignored.
			var schema = XmlSchema.Read(schemaStream, (o, e) => Failed = Failed || (e.Severity == XmlSeverityType.Error));

			return Failed ? null : schema;
		}
	}

	/// <summary>
	/// The common base of warnings and errors, holding only the message.
	/// </summary>
	public abstract class XmlSchemaValidationResult
	{
		public XmlSchemaValidationResult(string message)
		{
			Message = message;
		}
		
		public string Message { get; private set; }
	}
	
	public class XmlSchemaValidationWarning: XmlSchemaValidationResult
	{
		public XmlSchemaValidationWarning(string message) : base(message)
		{
		}
	}
	
	public class XmlSchemaValidationError: XmlSchemaValidationResult
	{
		public XmlSchemaValidationError(string message) : base(message)
		{
		}
		
		public XmlSchemaValidationError(string message, int lineNumber, int linePosition) : this(message)
		{
			LineNumber = lineNumber;
			LinePosition = linePosition;
		}

		/// <summary>
		/// int.MinValue stays when an error is created from a message alone, marking an unknown
		/// position.
		/// </summary>
		public int LineNumber { get; private set; } = -2147483648;
		public int LinePosition { get; private set; } = -2147483648;
	}
}

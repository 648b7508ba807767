using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.Schema;

namespace RENVETIX.ElsaTia.Common
{
	/// <summary>
	/// Loads the whole stream into memory at construction, and the StreamReader stays open until
	/// Dispose.
	/// </summary>
	public class RENVETIXXmlReader: IDisposable
	{
		private StreamReader Reader;
		public SSDXElement RootElement;

		public XmlSchemaValidator Validator { get; private set; }
		
		public RENVETIXXmlReader(Stream xmlStream, bool validateSchema = false)
		{
			Reader = new StreamReader(xmlStream, System.Text.Encoding.UTF8);

			var XmlRootElement = XElement.Load(Reader);
			RootElement = new SSDXElement(XmlRootElement);

			// Without validateSchema, Validator stays null until ValidateSchema is called.
			if (! validateSchema)
				return;

			Validator = XmlSchemaValidator.On(XmlRootElement);
		}

		/// <summary>
		/// If the reader has been created withOUT requesting a schema validation the XML structure can still be validated
		/// using this method.
		/// </summary>
		/// <param name="xmlSchema"></param>
		public bool ValidateSchema(XmlSchema? xmlSchema)
		{
			Validator = XmlSchemaValidator.On(RootElement.OrigElement, xmlSchema);
			return Validator.IsValid;
		}

		// For creating new elements
		public RENVETIXXmlReader(XElement root)
		{
			RootElement = new SSDXElement(root);
		}

		~RENVETIXXmlReader() => Dispose(false);
		
		protected virtual void Dispose(bool disposing)
		{
			// After the first call, repeated calls and the finalizer do nothing.
			if (Disposed)
				return;
			
			RootElement = null;

			try
			{
				Reader?.Close();
			}
			finally
			{
				Reader = null;
			}
			
			Disposed = true;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private bool Disposed;
	}
}

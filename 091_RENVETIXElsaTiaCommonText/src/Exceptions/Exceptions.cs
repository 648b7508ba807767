/*
 * Defines the exceptions thrown when document content is addressed by an index, offset, run id or
 * string value that the content does not allow. Most derive from
 * RelaxedArgumentOutOfRangeException, which keeps the offending value to itself and appends it to
 * the text from its additional-description method instead of handing it to
 * ArgumentOutOfRangeException. InvalidTextPositionException and its subclass InvalidRunIdException
 * derive from Exception directly. The classes that implement IDocumentContentReferenceException
 * can be caught together through that interface. The four Html* classes do not implement it.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Exceptions {

	/// <summary>
	/// As in ArgumentOutOfRangeException, the one-string constructor takes a parameter name, not a
	/// message. A message needs the (paramName, message) constructor.
	/// </summary>
	public class CodeUnitIndexOutOfRangeException: RelaxedArgumentOutOfRangeException, IDocumentContentReferenceException {
		public CodeUnitIndexOutOfRangeException() {
		}

		public CodeUnitIndexOutOfRangeException(string paramName)
		: base(paramName) {
		}

		public CodeUnitIndexOutOfRangeException(string message, Exception innerException) : base(message, innerException) {
		}

		public CodeUnitIndexOutOfRangeException(string paramName, string message) : base(paramName, message) {
		}

		/// <summary>
		/// The int is boxed into the base's object overload, so it is never null. It always shows
		/// in the additional description, even when it is 0.
		/// </summary>
		public CodeUnitIndexOutOfRangeException(string paramName, int actualValue, string message) : base(paramName, actualValue, message) {
		}
	}

	/// <summary>
	/// Unlike the CodeUnit, NaturalIndex, TextPosition and TextRange exceptions, this one does not
	/// implement IDocumentContentReferenceException. Handlers that catch by that interface let it
	/// through.
	/// </summary>
	public class HtmlLocationElementIdOutOfRangeException: RelaxedArgumentOutOfRangeException {

		public HtmlLocationElementIdOutOfRangeException() {
		}

		public HtmlLocationElementIdOutOfRangeException(string paramName)
		: base(paramName) {
		}

		public HtmlLocationElementIdOutOfRangeException(string message, Exception innerException) : base(message, innerException) {
		}

		public HtmlLocationElementIdOutOfRangeException(string paramName, string message) : base(paramName, message) {
		}

		public HtmlLocationElementIdOutOfRangeException(string paramName, int actualValue, string message) : base(paramName, actualValue, message) {
		}
	}

	public class HtmlLocationStringValueOutOfRangeException: RelaxedArgumentOutOfRangeException {

		public HtmlLocationStringValueOutOfRangeException() {
		}

		public HtmlLocationStringValueOutOfRangeException(string paramName)
		: base(paramName) {
		}

		public HtmlLocationStringValueOutOfRangeException(string message, Exception innerException) : base(message, innerException) {
		}

		public HtmlLocationStringValueOutOfRangeException(string paramName, string message) : base(paramName, message) {
		}

		/// <summary>
		/// A null actualValue leaves the stored value null, and the additional description then
		/// holds only the message.
		/// </summary>
		public HtmlLocationStringValueOutOfRangeException(string paramName, string actualValue, string message) : base(paramName, actualValue, message) {
		}
	}

	public class HtmlLocationTextOffsetOutOfRangeException: RelaxedArgumentOutOfRangeException {

		public HtmlLocationTextOffsetOutOfRangeException() {
		}

		public HtmlLocationTextOffsetOutOfRangeException(string paramName)
		: base(paramName) {
		}

		public HtmlLocationTextOffsetOutOfRangeException(string message, Exception innerException) : base(message, innerException) {
		}

		public HtmlLocationTextOffsetOutOfRangeException(string paramName, string message) : base(paramName, message) {
		}

		public HtmlLocationTextOffsetOutOfRangeException(string paramName, int actualValue, string message) : base(paramName, actualValue, message) {
		}
	}

	public class HtmlRangeStringValueOutOfRangeException: RelaxedArgumentOutOfRangeException {

		public HtmlRangeStringValueOutOfRangeException() {
		}

		public HtmlRangeStringValueOutOfRangeException(string paramName)
		: base(paramName) {
		}

		public HtmlRangeStringValueOutOfRangeException(string message, Exception innerException) : base(message, innerException) {
		}

		public HtmlRangeStringValueOutOfRangeException(string paramName, string message) : base(paramName, message) {
		}

		public HtmlRangeStringValueOutOfRangeException(string paramName, string actualValue, string message) : base(paramName, actualValue, message) {
		}
	}

	/// <summary>
	/// Derives from InvalidTextPositionException rather than from an argument exception. Handlers
	/// for that type and for IDocumentContentReferenceException catch it, and handlers for
	/// ArgumentException do not.
	/// </summary>
	public class InvalidRunIdException: InvalidTextPositionException {

		/// <summary>
		/// Only the (message, runId) constructor sets this. Every other constructor leaves it at 0,
		/// so a 0 here does not show whether a run id was given.
		/// </summary>
		public int RunId { get; }

		public InvalidRunIdException() {
		}

		public InvalidRunIdException(string message) : base(message) {
		}

		public InvalidRunIdException(string message, int runId) : base(message) {
			this.RunId = runId;
		}

		public InvalidRunIdException(string message, Exception innerException) : base(message, innerException) {
		}
	}

	/// <summary>
	/// This is not an ArgumentException, so handlers catching ArgumentException or
	/// ArgumentOutOfRangeException miss it and its subclass.
	/// </summary>
	public class InvalidTextPositionException: Exception, IDocumentContentReferenceException {
		public InvalidTextPositionException() {
		}

		public InvalidTextPositionException(string message) : base(message) {
		}

		public InvalidTextPositionException(string message, Exception innerException) : base(message, innerException) {
		}
	}

	public class NaturalIndexOutOfRangeException: RelaxedArgumentOutOfRangeException, IDocumentContentReferenceException {
		public NaturalIndexOutOfRangeException() {
		}

		public NaturalIndexOutOfRangeException(string paramName)
		: base(paramName) {
		}

		public NaturalIndexOutOfRangeException(string message, Exception innerException) : base(message, innerException) {
		}

		public NaturalIndexOutOfRangeException(string paramName, string message) : base(paramName, message) {
		}

		public NaturalIndexOutOfRangeException(string paramName, int actualValue, string message) : base(paramName, actualValue, message) {
		}
	}

	/// <summary>
	/// Each subclass's (paramName, actualValue, message) constructor ends in the object overload
	/// below. The offending value can then be read back only through
	/// IExceptionWithAdditionalDescription, not through ArgumentOutOfRangeException.ActualValue.
	/// </summary>
	public class RelaxedArgumentOutOfRangeException: ArgumentOutOfRangeException, Diagnostics.IExceptionWithAdditionalDescription {
		public RelaxedArgumentOutOfRangeException() {
		}

		public RelaxedArgumentOutOfRangeException(string paramName)
		: base(paramName) {
		}

		public RelaxedArgumentOutOfRangeException(string message, Exception innerException) : base(message, innerException) {
		}

		public RelaxedArgumentOutOfRangeException(string paramName, string message) : base(paramName, message) {
		}

		/// <summary>
		/// Holds the value given to the three-argument constructor. It stays null for every other
		/// constructor.
		/// </summary>
		private object OriginalActialValue { get; }

		/// <summary>
		/// The value is not passed to the base constructor, so the inherited ActualValue stays null
		/// and the base Message does not mention it.
		/// </summary>
		public RelaxedArgumentOutOfRangeException(string paramName, object actualValue, string message) : base(paramName, message) {
			this.OriginalActialValue = actualValue;
		}

		/// <summary>
		/// This is an explicit implementation, so it can be reached only through a reference typed
		/// as the interface.
		/// </summary>
		string Diagnostics.IExceptionWithAdditionalDescription.GetAdditionalDescription() {
			var msg = this.Message;
			if (this.OriginalActialValue != null) {
				// Example: with a stored value of 12, the result is Message, including the base's
				// parameter-name text, then a newline and "Actual value was 12.".
				msg = string.Format("{0}\nActual value was {1}.".NlsNeutral(), msg, this.OriginalActialValue.ToString());
			}
			return msg;
		}
	}

	public class TextPositionRunIdOutOfRangeException: RelaxedArgumentOutOfRangeException, IDocumentContentReferenceException {

		public TextPositionRunIdOutOfRangeException() {
		}

		public TextPositionRunIdOutOfRangeException(string paramName)
		: base(paramName) {
		}

		public TextPositionRunIdOutOfRangeException(string message, Exception innerException) : base(message, innerException) {
		}

		public TextPositionRunIdOutOfRangeException(string paramName, string message) : base(paramName, message) {
		}

		public TextPositionRunIdOutOfRangeException(string paramName, int actualValue, string message) : base(paramName, actualValue, message) {
		}
	}

	public class TextPositionStringValueOutOfRangeException: RelaxedArgumentOutOfRangeException, IDocumentContentReferenceException {

		public TextPositionStringValueOutOfRangeException() {
		}

		public TextPositionStringValueOutOfRangeException(string paramName)
		: base(paramName) {
		}

		public TextPositionStringValueOutOfRangeException(string message, Exception innerException) : base(message, innerException) {
		}

		public TextPositionStringValueOutOfRangeException(string paramName, string message) : base(paramName, message) {
		}

		public TextPositionStringValueOutOfRangeException(string paramName, string actualValue, string message) : base(paramName, actualValue, message) {
		}
	}

	public class TextPositionTextOffsetOutOfRangeException: RelaxedArgumentOutOfRangeException, IDocumentContentReferenceException {

		public TextPositionTextOffsetOutOfRangeException() {
		}

		public TextPositionTextOffsetOutOfRangeException(string paramName)
		: base(paramName) {
		}

		public TextPositionTextOffsetOutOfRangeException(string message, Exception innerException) : base(message, innerException) {
		}

		public TextPositionTextOffsetOutOfRangeException(string paramName, string message) : base(paramName, message) {
		}

		public TextPositionTextOffsetOutOfRangeException(string paramName, int actualValue, string message) : base(paramName, actualValue, message) {
		}
	}

	public class TextRangeStringValueOutOfRangeException: RelaxedArgumentOutOfRangeException, IDocumentContentReferenceException {

		public TextRangeStringValueOutOfRangeException() {
		}

		public TextRangeStringValueOutOfRangeException(string paramName)
		: base(paramName) {
		}

		public TextRangeStringValueOutOfRangeException(string message, Exception innerException) : base(message, innerException) {
		}

		public TextRangeStringValueOutOfRangeException(string paramName, string message) : base(paramName, message) {
		}

		public TextRangeStringValueOutOfRangeException(string paramName, string actualValue, string message) : base(paramName, actualValue, message) {
		}
	}
}

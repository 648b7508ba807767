/*
 * Declares the argument-out-of-range exceptions raised when document content or HTML locations are
 * referenced with invalid code unit indexes, run ids, string values, text offsets or natural
 * indexes. Each class repeats the standard ArgumentOutOfRangeException constructor set, including
 * the protected serialization constructor, and hides ActualValue with a typed property. The text
 * position, text range, code unit and natural index classes also implement
 * IDocumentContentReferenceException, so a caller can catch them through that interface. The four
 * Html classes do not implement it and are caught only by their own type or by the base exception.
 */
using System;
using System.Runtime.Serialization;

namespace RENVETIX.ElsaTia.Common.Text.Exceptions {
	/// <summary>
	/// Raised for an out-of-range code unit index. The int actual value is boxed into the base
	/// exception's ActualValue.
	/// </summary>
	public class CodeUnitIndexOutOfRangeException : ArgumentOutOfRangeException, IDocumentContentReferenceException {
		public CodeUnitIndexOutOfRangeException() { }
		public CodeUnitIndexOutOfRangeException(string paramName) : base(paramName) { }
		/// <summary>
		/// The first argument goes to the base as the message, not as a parameter name.
		/// </summary>
		public CodeUnitIndexOutOfRangeException(string message, Exception innerException) : base(message, innerException) { }
		public CodeUnitIndexOutOfRangeException(string paramName, string message) : base(paramName, message) { }
		public CodeUnitIndexOutOfRangeException(string paramName, int actualValue, string message) : base(paramName, actualValue, message) { }
		/// <summary>
		/// Deserialization constructor; the base classes restore the parameter name, message and
		/// actual value.
		/// </summary>
		protected CodeUnitIndexOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Hides the object-typed base property. It returns 0 when nothing or a non-int was stored,
		/// for example after the constructors that take no actualValue, so a 0 cannot be told apart
		/// from a missing value. Code that holds the exception as ArgumentOutOfRangeException still
		/// sees the untyped base property.
		/// </summary>
		public new int ActualValue { get { return base.ActualValue is Int32 ? (Int32)(base.ActualValue) : 0; } }
	}

	/// <summary>
	/// Same pattern as the code unit exception, for a run id in a text position.
	/// </summary>
	public class TextPositionRunIdOutOfRangeException : ArgumentOutOfRangeException, IDocumentContentReferenceException {
		public TextPositionRunIdOutOfRangeException() { }
		public TextPositionRunIdOutOfRangeException(string paramName) : base(paramName) { }
		public TextPositionRunIdOutOfRangeException(string message, Exception innerException) : base(message, innerException) { }
		public TextPositionRunIdOutOfRangeException(string paramName, string message) : base(paramName, message) { }
		public TextPositionRunIdOutOfRangeException(string paramName, int actualValue, string message) : base(paramName, actualValue, message) { }
		protected TextPositionRunIdOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public new int ActualValue { get { return base.ActualValue is Int32 ? (Int32)(base.ActualValue) : 0; } }
	}

	/// <summary>
	/// String-valued variant: the actual value is a string, passed to the base as an object.
	/// </summary>
	public class TextPositionStringValueOutOfRangeException : ArgumentOutOfRangeException, IDocumentContentReferenceException {
		public TextPositionStringValueOutOfRangeException() { }
		public TextPositionStringValueOutOfRangeException(string paramName) : base(paramName) { }
		public TextPositionStringValueOutOfRangeException(string message, Exception innerException) : base(message, innerException) { }
		public TextPositionStringValueOutOfRangeException(string paramName, string message) : base(paramName, message) { }
		public TextPositionStringValueOutOfRangeException(string paramName, string actualValue, string message) : base(paramName, actualValue, message) { }
		protected TextPositionStringValueOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Returns null when no value or a non-string was stored.
		/// </summary>
		public new string ActualValue { get { return base.ActualValue as string; } }
	}
	
	/// <summary>
	/// Int-valued, for a text offset inside a text position. ActualValue follows the same rule of
	/// returning 0 when nothing was stored.
	/// </summary>
	public class TextPositionTextOffsetOutOfRangeException : ArgumentOutOfRangeException, IDocumentContentReferenceException {
		public TextPositionTextOffsetOutOfRangeException() { }
		public TextPositionTextOffsetOutOfRangeException(string paramName) : base(paramName) { }
		public TextPositionTextOffsetOutOfRangeException(string message, Exception innerException) : base(message, innerException) { }
		public TextPositionTextOffsetOutOfRangeException(string paramName, string message) : base(paramName, message) { }
		public TextPositionTextOffsetOutOfRangeException(string paramName, int actualValue, string message) : base(paramName, actualValue, message) { }
		protected TextPositionTextOffsetOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public new int ActualValue { get { return base.ActualValue is Int32 ? (Int32)(base.ActualValue) : 0; } }
	}

	/// <summary>
	/// String-valued, for text ranges. Its ActualValue likewise returns null when nothing was
	/// stored.
	/// </summary>
	public class TextRangeStringValueOutOfRangeException : ArgumentOutOfRangeException, IDocumentContentReferenceException {
		public TextRangeStringValueOutOfRangeException() { }
		public TextRangeStringValueOutOfRangeException(string paramName) : base(paramName) { }
		public TextRangeStringValueOutOfRangeException(string message, Exception innerException) : base(message, innerException) { }
		public TextRangeStringValueOutOfRangeException(string paramName, string message) : base(paramName, message) { }
		public TextRangeStringValueOutOfRangeException(string paramName, string actualValue, string message) : base(paramName, actualValue, message) { }
		protected TextRangeStringValueOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public new string ActualValue { get { return base.ActualValue as string; } }
	}

	/// <summary>
	/// First of the four HTML location exceptions. Unlike the content-reference classes it lacks
	/// IDocumentContentReferenceException, so handlers that filter on that interface skip it.
	/// </summary>
	public class HtmlLocationElementIdOutOfRangeException : ArgumentOutOfRangeException {
		public HtmlLocationElementIdOutOfRangeException() { }
		public HtmlLocationElementIdOutOfRangeException(string paramName) : base(paramName) { }
		public HtmlLocationElementIdOutOfRangeException(string message, Exception innerException) : base(message, innerException) { }
		public HtmlLocationElementIdOutOfRangeException(string paramName, string message) : base(paramName, message) { }
		public HtmlLocationElementIdOutOfRangeException(string paramName, int actualValue, string message) : base(paramName, actualValue, message) { }
		protected HtmlLocationElementIdOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public new int ActualValue { get { return base.ActualValue is Int32 ? (Int32)(base.ActualValue) : 0; } }
	}

	/// <summary>
	/// String-valued HTML counterpart of the text position string exception.
	/// </summary>
	public class HtmlLocationStringValueOutOfRangeException : ArgumentOutOfRangeException {
		public HtmlLocationStringValueOutOfRangeException() { }
		public HtmlLocationStringValueOutOfRangeException(string paramName) : base(paramName) { }
		public HtmlLocationStringValueOutOfRangeException(string message, Exception innerException) : base(message, innerException) { }
		public HtmlLocationStringValueOutOfRangeException(string paramName, string message) : base(paramName, message) { }
		public HtmlLocationStringValueOutOfRangeException(string paramName, string actualValue, string message) : base(paramName, actualValue, message) { }
		protected HtmlLocationStringValueOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public new string ActualValue { get { return base.ActualValue as string; } }
	}

	/// <summary>
	/// Int-valued, for a text offset within an HTML location.
	/// </summary>
	public class HtmlLocationTextOffsetOutOfRangeException : ArgumentOutOfRangeException {
		public HtmlLocationTextOffsetOutOfRangeException() { }
		public HtmlLocationTextOffsetOutOfRangeException(string paramName) : base(paramName) { }
		public HtmlLocationTextOffsetOutOfRangeException(string message, Exception innerException) : base(message, innerException) { }
		public HtmlLocationTextOffsetOutOfRangeException(string paramName, string message) : base(paramName, message) { }
		public HtmlLocationTextOffsetOutOfRangeException(string paramName, int actualValue, string message) : base(paramName, actualValue, message) { }
		protected HtmlLocationTextOffsetOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public new int ActualValue { get { return base.ActualValue is Int32 ? (Int32)(base.ActualValue) : 0; } }
	}

	/// <summary>
	/// String-valued, for HTML ranges.
	/// </summary>
	public class HtmlRangeStringValueOutOfRangeException : ArgumentOutOfRangeException {
		public HtmlRangeStringValueOutOfRangeException() { }
		public HtmlRangeStringValueOutOfRangeException(string paramName) : base(paramName) { }
		public HtmlRangeStringValueOutOfRangeException(string message, Exception innerException) : base(message, innerException) { }
		public HtmlRangeStringValueOutOfRangeException(string paramName, string message) : base(paramName, message) { }
		public HtmlRangeStringValueOutOfRangeException(string paramName, string actualValue, string message) : base(paramName, actualValue, message) { }
		protected HtmlRangeStringValueOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public new string ActualValue { get { return base.ActualValue as string; } }
	}

	/// <summary>
	/// Int-valued, for natural indexes. Like the text position classes, it implements the
	/// content-reference interface.
	/// </summary>
	public class NaturalIndexOutOfRangeException : ArgumentOutOfRangeException, IDocumentContentReferenceException {
		public NaturalIndexOutOfRangeException() { }
		public NaturalIndexOutOfRangeException(string paramName) : base(paramName) { }
		public NaturalIndexOutOfRangeException(string message, Exception innerException) : base(message, innerException) { }
		public NaturalIndexOutOfRangeException(string paramName, string message) : base(paramName, message) { }
		public NaturalIndexOutOfRangeException(string paramName, int actualValue, string message) : base(paramName, actualValue, message) { }
		protected NaturalIndexOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// As in the other int variants, reading 0 does not prove that 0 was the out-of-range
		/// value.
		/// </summary>
		public new int ActualValue { get { return base.ActualValue is Int32 ? (Int32)(base.ActualValue) : 0; } }
	}

}

using System;
using System.Runtime.Serialization;
using RENVETIX.ElsaTia.MsHtml;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls
{
	/// <summary>
	/// Javascript interop exception.
	/// </summary>
	[Serializable]
	public class JavaScriptException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="JavaScriptException"/> class.
		/// </summary>
		public JavaScriptException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JavaScriptException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		public JavaScriptException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JavaScriptException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="inner">The inner.</param>
		public JavaScriptException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JavaScriptException"/> class.
		/// </summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		protected JavaScriptException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}


		/// <summary>
		/// This carries the position of a script error. Only this constructor sets Url, Line and
		/// Column. Instances made by the other constructors, including deserialization, keep null
		/// and zero, because these values are not written to the serialization info.
		/// </summary>
		public JavaScriptException(string message, string url, int line, int column) : this(message)
		{
			Url = url;
			Line = line;
			Column = column;
		}


		/// <summary>
		/// Gets the URL.
		/// </summary>
		/// <value>
		/// The URL.
		/// </value>
		public string Url { get; }


		/// <summary>
		/// Gets the line.
		/// </summary>
		/// <value>
		/// The line.
		/// </value>
		public int Line { get; }


		/// <summary>
		/// Gets the column.
		/// </summary>
		/// <value>
		/// The column.
		/// </value>
		public int Column { get; }
	}
}

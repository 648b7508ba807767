/*
 * An exception type with the standard constructors, including the protected serialization
 * constructor used with the Serializable attribute.
 */
using System;
using System.Runtime.Serialization;

namespace RENVETIX.ElsaTia.Model.Internals
{
	[Serializable]
	public class ModelInconsistencyException : Exception
	{
		public ModelInconsistencyException()
		{
		}

		public ModelInconsistencyException(string message)
			: base(message)
		{
		}

		public ModelInconsistencyException(string message, Exception inner)
			: base(message, inner)
		{
		}

		protected ModelInconsistencyException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

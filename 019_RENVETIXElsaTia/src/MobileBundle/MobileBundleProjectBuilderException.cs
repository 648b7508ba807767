/*
 * Defines an exception type for failures while building a mobile bundle project. It offers the
 * standard Exception constructors: empty, message, message with inner exception, and the protected
 * serialization constructor.
 */
using System;
using System.Runtime.Serialization;

namespace RENVETIX.ElsaTia.MobileBundle
{
	[Serializable]
	public class MobileBundleProjectBuilderException : Exception
	{
		public MobileBundleProjectBuilderException(string message) : base(message)
		{

		}
		public MobileBundleProjectBuilderException() : base()
		{

		}
		public MobileBundleProjectBuilderException(string message, Exception originalException) : base(message, originalException)
		{

		}
		protected MobileBundleProjectBuilderException(SerializationInfo info, StreamingContext context) : base(info, context)
		{

		}
	}
}

/*
 * Defines TextException, the error type thrown when a text-service reply reports a failure.
 */
using System;

// ReSharper disable once CheckNamespace

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	public class TextExceptions
	{
		public class TextException : Exception
		{
			public TextException(string message) : base(message)
			{
			}
		}
	}
}

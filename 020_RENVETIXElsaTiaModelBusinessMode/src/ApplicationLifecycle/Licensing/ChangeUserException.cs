/*
 * Exception for the licensing flow with the three usual exception constructors, each passing its
 * arguments straight on to LicensingFlowException.
 */
using System;
using Microsoft.Win32;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing
{
	public class ChangeUserException : LicensingFlowException
	{
		public ChangeUserException()
		{
		}

		public ChangeUserException(string message) : base(message)
		{
		}

		public ChangeUserException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}

/*
 * Exception subclass that adds nothing; its three constructors forward straight to the matching
 * Exception constructors.
 */
using System;

namespace RENVETIX.ElsaTia.CoreFramework.Exceptions
{
  public class InvalidTransactionException : Exception
  {
    public InvalidTransactionException()
    {
    }

    public InvalidTransactionException(string message)
      : base(message)
    {
    }

    public InvalidTransactionException(string message, Exception inner)
      : base(message, inner)
    {
    }
  }
}

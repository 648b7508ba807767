/*
 * Exception subclass with the usual three constructors, each passing straight to Exception and
 * adding no state.
 */
using System;

namespace RENVETIX.ElsaTia.CoreFramework.Exceptions
{
  public class PropertyNotWritableException : Exception
  {
    public PropertyNotWritableException()
    {
    }

    public PropertyNotWritableException(string message)
      : base(message)
    {
    }

    public PropertyNotWritableException(string message, Exception inner)
      : base(message, inner)
    {
    }
  }
}

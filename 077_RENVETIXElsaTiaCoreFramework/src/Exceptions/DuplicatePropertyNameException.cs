/*
 * Plain Exception subclass with no members of its own beyond the parameterless, message, and
 * message-plus-inner constructors.
 */
using System;

namespace RENVETIX.ElsaTia.CoreFramework.Exceptions
{
  public class DuplicatePropertyNameException : Exception
  {
    public DuplicatePropertyNameException()
    {
    }

    public DuplicatePropertyNameException(string message)
      : base(message)
    {
    }

    public DuplicatePropertyNameException(string message, Exception inner)
      : base(message, inner)
    {
    }
  }
}

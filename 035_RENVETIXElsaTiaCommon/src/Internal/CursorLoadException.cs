/*
 * Wraps a failure while loading a cursor in an exception with a fixed short description and a
 * longer one that adds the deepest inner exception of the wrapped exception.
 */
using System;
using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.Common.Internal
{
  public class CursorLoadException : ExceptionWithAdditionalDescription
  {
    public CursorLoadException(Exception baseException) 
      : base(GetGenericDescription(baseException), GetDescription(baseException))
    {
    }

    private static string GetGenericDescription(Exception baseException)
    {
      // The argument is not read, so every instance gets this same short text.
      return "Cursor Load Failed";
    }

    private static string GetDescription(Exception baseException)
    {
      var description = GetGenericDescription(baseException);
      var innerException = GetMostInnerException(baseException);
      // This is null only when baseException is null; a wrapped exception with no inner one is
      // itself appended.
      if (innerException != null)
      {
        description += $"\n - inner: {innerException}";
      }

      return description;
    }

    private static Exception GetMostInnerException(Exception baseException)
    {
      var innerException = baseException?.InnerException;
      if (innerException != null)
      {
        return GetMostInnerException(innerException);
      }

      return baseException;
    }
  }
}

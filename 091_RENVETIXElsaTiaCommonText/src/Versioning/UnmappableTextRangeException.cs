/*
 * Signals that a text position or range could not be carried from one document version to the
 * next.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Versioning;

public class UnmappableTextRangeException : Exception
{
    public UnmappableTextRangeException() { }
    public UnmappableTextRangeException(string message) : base(message) { }
    public UnmappableTextRangeException(string message, Exception inner) : base(message, inner) { }
}

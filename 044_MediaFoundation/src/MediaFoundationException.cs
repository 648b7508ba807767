/*
 * Exception type for Media Foundation failures, derived from COMException so that handlers
 * catching COMException also catch it; each constructor forwards to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace MediaFoundation;

public class MediaFoundationException : System.Runtime.InteropServices.COMException
{
    public MediaFoundationException()
    {
    }


    public MediaFoundationException(string message) : base(message)
    {
    }


    public MediaFoundationException(string message, int errorCode) : base(message, errorCode)
    {
    }


    public MediaFoundationException(string message, Exception inner) : base(message, inner)
    {
    }


    protected MediaFoundationException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}

using System;

namespace RENVETIX.ElsaTia.EvernoteExport;

/// <summary>
/// A failure talking to Evernote (signing in, reading notes).
/// </summary>
public class EvernoteException : Exception
{
    public EvernoteException(string message) : base(message)
    {
    }
}

using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com;

/// <summary>
/// A COM result code. The struct holds nothing but the 32-bit value, so it has the native layout
/// of an HRESULT and can be the return type of PreserveSig interface methods and P/Invoke calls.
/// A negative value (severity bit set) is a failure, zero or positive a success.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct HRESULT : IEquatable<HRESULT>
{
    private readonly int value;

    /// <summary>
    /// Wraps a raw result code.
    /// </summary>
    public HRESULT(int value)
    {
        this.value = value;
    }

    /// <summary>
    /// Operation successful (0x00000000).
    /// </summary>
    public static readonly HRESULT S_OK = new HRESULT(0);

    /// <summary>
    /// Operation successful, with a "false" answer (0x00000001).
    /// </summary>
    public static readonly HRESULT S_FALSE = new HRESULT(1);

    /// <summary>
    /// Not implemented (0x80004001).
    /// </summary>
    public static readonly HRESULT E_NOTIMPL = new HRESULT(unchecked((int)0x80004001));

    /// <summary>
    /// No such interface supported (0x80004002).
    /// </summary>
    public static readonly HRESULT E_NOINTERFACE = new HRESULT(unchecked((int)0x80004002));

    /// <summary>
    /// Pointer that is not valid (0x80004003).
    /// </summary>
    public static readonly HRESULT E_POINTER = new HRESULT(unchecked((int)0x80004003));

    /// <summary>
    /// Operation aborted (0x80004004).
    /// </summary>
    public static readonly HRESULT E_ABORT = new HRESULT(unchecked((int)0x80004004));

    /// <summary>
    /// Unspecified failure (0x80004005).
    /// </summary>
    public static readonly HRESULT E_FAIL = new HRESULT(unchecked((int)0x80004005));

    /// <summary>
    /// Unexpected failure (0x8000FFFF).
    /// </summary>
    public static readonly HRESULT E_UNEXPECTED = new HRESULT(unchecked((int)0x8000FFFF));

    /// <summary>
    /// General access denied error (0x80070005).
    /// </summary>
    public static readonly HRESULT E_ACCESSDENIED = new HRESULT(unchecked((int)0x80070005));

    /// <summary>
    /// Failed to allocate necessary memory (0x8007000E).
    /// </summary>
    public static readonly HRESULT E_OUTOFMEMORY = new HRESULT(unchecked((int)0x8007000E));

    /// <summary>
    /// One or more arguments are not valid (0x80070057).
    /// </summary>
    public static readonly HRESULT E_INVALIDARG = new HRESULT(unchecked((int)0x80070057));

    /// <summary>
    /// IDispatch: member not found (0x80020003).
    /// </summary>
    public static readonly HRESULT DISP_E_MEMBERNOTFOUND = new HRESULT(unchecked((int)0x80020003));

    /// <summary>
    /// IDispatch: unknown name (0x80020006).
    /// </summary>
    public static readonly HRESULT DISP_E_UNKNOWNNAME = new HRESULT(unchecked((int)0x80020006));

    /// <summary>
    /// IDispatch: the member raised an exception, described by the EXCEPINFO (0x80020009).
    /// </summary>
    public static readonly HRESULT DISP_E_EXCEPTION = new HRESULT(unchecked((int)0x80020009));

    /// <summary>
    /// IOleCommandTarget: the command group or command is not supported (0x80040100).
    /// </summary>
    public static readonly HRESULT OLECMDERR_E_NOTSUPPORTED = new HRESULT(unchecked((int)0x80040100));

    /// <summary>
    /// Class factory: the class does not support aggregation (0x80040110).
    /// </summary>
    public static readonly HRESULT CLASS_E_NOAGGREGATION = new HRESULT(unchecked((int)0x80040110));

    /// <summary>
    /// URL monikers: use the default action / default security manager (0x800C0011).
    /// </summary>
    public static readonly HRESULT INET_E_DEFAULT_ACTION = new HRESULT(unchecked((int)0x800C0011));

    /// <summary>
    /// URL monikers: the queried option is unknown (0x800C0013).
    /// </summary>
    public static readonly HRESULT INET_E_QUERYOPTION_UNKNOWN = new HRESULT(unchecked((int)0x800C0013));

    /// <summary>
    /// The raw 32-bit code.
    /// </summary>
    public int Value => value;

    /// <summary>
    /// True for success codes (value zero or positive), S_FALSE included.
    /// </summary>
    public bool Succeeded => value >= 0;

    /// <summary>
    /// True for failure codes (severity bit set, value negative).
    /// </summary>
    public bool Failed => value < 0;

    /// <summary>
    /// Throws the exception that the runtime maps to this code when it is a failure; a success
    /// code (S_FALSE included) returns normally.
    /// </summary>
    public void ThrowIfFailed()
    {
        if (Failed)
        {
            ThrowException();
        }
    }

    /// <summary>
    /// Throws the exception that the runtime maps to this code, whatever its severity. A code
    /// for which the runtime has no exception is thrown as a <see cref="COMException"/>.
    /// </summary>
    public void ThrowException()
    {
        throw Marshal.GetExceptionForHR(value) ?? new COMException(ToString(), value);
    }

    public static explicit operator HRESULT(int value) => new HRESULT(value);

    public static explicit operator int(HRESULT hr) => hr.value;

    public static bool operator ==(HRESULT left, HRESULT right) => left.value == right.value;

    public static bool operator !=(HRESULT left, HRESULT right) => left.value != right.value;

    public bool Equals(HRESULT other) => value == other.value;

    public override bool Equals(object obj) => obj is HRESULT other && Equals(other);

    public override int GetHashCode() => value;

    /// <summary>
    /// The code as eight hex digits, e.g. "0x80004005".
    /// </summary>
    public override string ToString() => "0x" + value.ToString("X8");
}

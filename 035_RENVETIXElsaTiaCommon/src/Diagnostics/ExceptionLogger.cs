using System.IO;
using System.Runtime.Versioning;

namespace RENVETIX.ElsaTia.Common.Diagnostics;

public partial class ExceptionLogger
{

    public static readonly ExceptionLogger Current = new();

    private StreamWriter? Log;

    private ExceptionLogger()
    {
        
    }

    public void Open()
    {
        // The empty string is passed as the name argument to OpenLogFile.
        Log = OpenLogFile(string.Empty);
    }
}

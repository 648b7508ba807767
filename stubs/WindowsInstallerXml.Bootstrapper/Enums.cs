// Stand-in for the installer engine's API: the real engine, which loads the installer's user
// interface and hosts it, isn't available here. Only the values that part 055 names.

namespace Microsoft.Tools.WindowsInstallerXml.Bootstrapper
{
    public enum LaunchAction
    {
        Unknown,
        Uninstall,
        Install,
        Repair,
        Layout,
    }

    /// <summary>
    /// How much user interface the setup shows.
    /// </summary>
    public enum Display
    {
        None,
        Embedded,
        Passive,
        Full,
    }

    /// <summary>
    /// Why the setup runs again; None is a fresh start.
    /// </summary>
    public enum ResumeType
    {
        None,
        Reboot,
        RebootPending,
    }

    public enum LogLevel
    {
        Standard,
        Verbose,
    }

    /// <summary>
    /// The user interface's answer to the engine. The message box answers keep the numbers of
    /// System.Windows.MessageBoxResult, since the part casts one to the other.
    /// </summary>
    public enum Result
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
        Yes = 6,
        No = 7,
        TryAgain = 10,
        Restart,
    }

    public enum ErrorType
    {
        HttpServerAuthentication,
        HttpProxyAuthentication,
    }

    public enum PackageState
    {
        Unknown,
        Absent,
        Present,
    }

    public enum RequestState
    {
        None,
    }

    public enum RelatedOperation
    {
        Downgrade,
    }
}

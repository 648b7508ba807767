using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com
{
  /// <summary>
  /// Access to the Windows Script Host's shell object (WScript.Shell) through late-bound COM.
  /// </summary>
  public static class WindowsScriptingHost
  {
    /// <summary>
    /// Returns the target path of a Windows shortcut (.lnk) file. The shortcut is only read, not
    /// saved; COM errors are passed on to the caller.
    /// </summary>
    /// <param name="lnkPath">Full path of the shortcut file.</param>
    public static string ResolveWindowsLinkFile(string lnkPath)
    {
      Type shellType = Type.GetTypeFromProgID("WScript.Shell", throwOnError: true);
      object shell = Activator.CreateInstance(shellType);
      object shortcut = null;
      try
      {
        shortcut = shellType.InvokeMember("CreateShortcut", BindingFlags.InvokeMethod, null, shell, new object[] { lnkPath });
        return (string)shortcut.GetType().InvokeMember("TargetPath", BindingFlags.GetProperty, null, shortcut, null);
      }
      finally
      {
        if (shortcut != null)
          Marshal.ReleaseComObject(shortcut);
        Marshal.ReleaseComObject(shell);
      }
    }
  }
}

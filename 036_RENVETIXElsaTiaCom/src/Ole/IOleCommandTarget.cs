using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Com.Com;

namespace RENVETIX.ElsaTia.Com.Ole;

/// <summary>
/// Members must stay in this order, since each binds to a vtable slot by position. In QueryStatus,
/// cCmds sets how many OLECMD entries are marshaled both ways, so it must not exceed
/// prgCmds.Length. pvaIn and pvaOut are raw VARIANT pointers, not marshaled; zero passes no
/// VARIANT.
/// </summary>
[ComVisible(true)]
[Guid("B722BCCB-4E68-101B-A2BC-00AA00404770")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleCommandTarget
{
  /// <summary>
  ///   Queries the object for the status of one or more commands.
  /// </summary>
  /// <param name="pguidCmdGroup">
  ///   GUID specifying the
  ///   command group.  If NULL, specifies the Standard Command Group.
  /// </param>
  /// <param name="cCmds">Number of commands in prgCmds</param>
  /// <param name="prgCmds">
  ///   IN-OUT array of OLECMD structures specifying the commands to query.
  ///   This array is filled in with the status of each command.
  /// </param>
  /// <param name="pCmdText">
  ///   OLECMDTEXT command text structure. May be NULL.
  /// </param>
  [PreserveSig]
  HRESULT QueryStatus(GUID pguidCmdGroup, int cCmds, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
    OLECMD[] prgCmds, [In, Out] OLECMDTEXT pCmdText);

  /// <summary>
  ///   Executes the specified command id.
  /// </summary>
  /// <param name="pguidCmdGroup">
  ///   GUID specifying the
  ///   command group.  If NULL, specifies the Standard Command Group.
  /// </param>
  /// <param name="nCmdID">ID of the command for the command group</param>
  /// <param name="nCmdexecopt">flags with additional data.</param>
  /// <param name="pvaIn">VARIANT to batch arguments to the command</param>
  /// <param name="pvaOut">VARIANT to retrieve results from the command</param>
  [PreserveSig]
  HRESULT Exec(GUID pguidCmdGroup, int nCmdID, OLECMDEXECOPT nCmdexecopt, nint pvaIn, nint pvaOut);
}

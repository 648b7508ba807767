using System;
using System.Globalization;
using System.Reflection;
using Microsoft.Win32;
using NLog;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Com.Ole;
using RENVETIX.ElsaTia.MsHtml;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics
{
  /// <summary>
  /// The diagnostic log of the HTML controls.
  /// </summary>
  public static class Diagnostic
  {
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// True when the diagnostic log takes trace lines, so the default tracer is added.
    /// </summary>
    public static bool DefaultTrace => Log.IsTraceEnabled;

    /// <summary>
    /// Writes one trace line, formatted with the invariant culture.
    /// </summary>
    public static void Trace( string format, params object[] args )
    {
      Log.Trace( CultureInfo.InvariantCulture, format, args );
    }

    /// <summary>
    /// The name under which Windows registers the interface of this IID, else the IID in braces.
    /// </summary>
    public static string GetInterfaceName( Guid iid )
    {
      string key = "Interface\\" + iid.ToString( "B" );
      using (RegistryKey interfaceKey = Registry.ClassesRoot.OpenSubKey( key ))
      {
        string name = interfaceKey?.GetValue( null ) as string;
        return string.IsNullOrEmpty( name ) ? iid.ToString( "B" ) : name;
      }
    }

    /// <summary>
    /// The name of a known DISPID constant, else the number.
    /// </summary>
    public static string GetDispIdName( int dispId )
    {
      foreach (FieldInfo field in typeof( DISPID ).GetFields( BindingFlags.Public | BindingFlags.Static ))
      {
        if (field.IsLiteral && (int)field.GetRawConstantValue() == dispId)
          return field.Name;
      }
      return dispId.ToString( CultureInfo.InvariantCulture );
    }

    private static readonly Guid MsHtmlCommandGroup = new Guid( "DE4BA900-59CA-11CF-9592-444553540000" );

    /// <summary>
    /// The name of a command of a command group: the standard commands (no group) and those of
    /// the HTML group by name, others as group and number.
    /// </summary>
    public static string GetCommandName( Guid group, int commandId )
    {
      if (group == Guid.Empty)
        return ((OLECMDID)commandId).ToString();
      if (group == MsHtmlCommandGroup)
        return ((MsHtmlCommandId)commandId).ToString();
      return string.Format( CultureInfo.InvariantCulture, "{0:B}:{1}", group, commandId );
    }

    /// <summary>
    /// The name of a command of a command group given as the native GUID, which may be null.
    /// </summary>
    public static string GetCommandName( GUID group, int commandId )
    {
      return GetCommandName( group?.guid ?? Guid.Empty, commandId );
    }

    /// <summary>
    /// The names of the commands, separated by commas.
    /// </summary>
    public static string GetCommandNames( GUID group, OLECMD[] commands )
    {
      if (commands == null)
        return "null";
      return string.Join( ", ", Array.ConvertAll( commands, command => GetCommandName( group, command.cmdID ) ) );
    }

    /// <summary>
    /// The type of an HTML event and its key code, for the trace of the document events.
    /// </summary>
    public static string GetEventInfo( IHTMLEventObj evt )
    {
      if (evt == null)
        return "null";
      return string.Format( CultureInfo.InvariantCulture, "type: {0}, keyCode: {1}", evt.type, evt.keyCode );
    }
  }
}

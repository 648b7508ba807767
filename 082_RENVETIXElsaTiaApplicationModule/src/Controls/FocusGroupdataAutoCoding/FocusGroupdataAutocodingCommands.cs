/*
 * Declares three routed commands, Cancel, Back and Execute, that the wizard's buttons bind to;
 * their owner type is this class.
 */
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding;

public static class FocusGroupdataAutocodingCommands
{
    public static readonly RoutedCommand Cancel = new RoutedCommand( "Cancel", typeof( FocusGroupdataAutocodingCommands ) );
    public static readonly RoutedCommand Back = new RoutedCommand( "Back", typeof( FocusGroupdataAutocodingCommands ) );
    public static readonly RoutedCommand Execute = new RoutedCommand( "Execute", typeof( FocusGroupdataAutocodingCommands ) );
}

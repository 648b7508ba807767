using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Common.Services;
using System.Windows.Threading;
using System.Text.Json;
using RENVETIX.ElsaTia.Model;
using FontStyle = System.Windows.FontStyle;
using FontStyles = System.Windows.FontStyles;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    public partial class ObjectExplorerPanel
    {
    }
}

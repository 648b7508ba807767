using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Behaviors;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Infrastructure;
using RENVETIX.ElsaTia.I18nSupport;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.ModelHelpers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Services.Version1Services;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Framework.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.Infrastructure;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI.Framework.Base;
using RENVETIX.ElsaTia.UI.Framework.Services;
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

/*
 * Declares the control's view model, settable only inside the class; the constructor in the other
 * partial part assigns it.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Common;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    [NlsSuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters")]
    public partial class ProjectListControl : UserControl
    {
        public ProjectListViewModel ViewModel { get; private set; }
    }
}

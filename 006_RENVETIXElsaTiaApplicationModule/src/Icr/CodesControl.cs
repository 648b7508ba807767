using System.Collections.Generic;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr
{
    /// <summary>
    /// Lists the codes of a semantic domain on a printed page.
    /// </summary>
    public class CodesControl : ItemsControl
    {
        public CodesControl(IEnumerable<Code> codes)
        {
            ItemsSource = codes;
        }
    }
}

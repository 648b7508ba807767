using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ElraVan.ReportOptions
{
    /// <summary>
    /// A report option with options below it, as the report settings dialog shows it: a heading
    /// over the options, an entry with options of its own again as such a heading.
    /// </summary>
    public class ReportOptionsSetViewModel : ReportOptionViewModel
    {
        public ReportOptionsSetViewModel(ReportOptionsElement options)
            : base(options)
        {
            Options = options.SubOptions
                .Select(o => o.SubOptions.Count > 0 ? new ReportOptionsSetViewModel(o) : new ReportOptionViewModel(o))
                .ToArray();
        }

        public IReadOnlyList<ReportOptionViewModel> Options { get; }
    }
}

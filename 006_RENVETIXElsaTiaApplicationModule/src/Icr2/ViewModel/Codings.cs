/*
 * Holds the ranges one coder marked for one virtual code, merged from all of that code's continuum
 * codings. It exports them as a coding entry with counts and the coded share of the document.
 */
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;

public sealed class Codings : ModelBase
{
    public CoderCodings CoderCodings { get; }

    public VirtualCode VirtualCode { get; }

    public DocumentBase Document => CoderCodings.Metric.Document;

    public IReadOnlyList<Range> Ranges { get; }

    public Codings(CoderCodings parent, VirtualCode virtualCode)
    {
        Contract.RequiresNotNull(parent, nameof(parent));
        Contract.RequiresNotNull(virtualCode, nameof(virtualCode));

        CoderCodings = parent;
        VirtualCode = virtualCode;
        // No continuum codings gives an empty list; exactly one reuses that coding's Ranges list
        // as is; several are flattened and merged, so overlapping ranges from different codings
        // count once.
        if (virtualCode.AllContinuumCodings == null)
        {
            Ranges = new List<Range>();
        }
        else if (virtualCode.AllContinuumCodings.Length == 1)
        {
            Ranges = virtualCode.AllContinuumCodings[0].Ranges;
        }
        else
        {
            List<Range> ranges = virtualCode.AllContinuumCodings.SelectMany(cc => cc.Ranges).ToList();
            Ranges = Range.SortAndMergeOverlapping(ranges, true);
        }
    }

    internal void Accept(Visiting.IModelVisitor visitor)
    {
        visitor.Visit(this);
    }

    internal void Export(ExportCodeModel codeModel)
    {
        // The observer entry uses the coder's user name and RGB color, as Coder.Export does.
        User user = CoderCodings.Coder.User;
        RgbColorValue color = RgbColorValue.FromRgb(0);
        color = RgbColorValue.FromRgb(CoderCodings.Coder.Color.R, CoderCodings.Coder.Color.G, CoderCodings.Coder.Color.B);
        // The coded units are counted on the merged ranges; their share is taken of the document's
        // units, and an empty continuum gives 0.
        int unitCount = Ranges.Sum(range => range.Length);
        int totalUnits = Document.Continuum.UnitCount;
        // The apply count sums ApplyCount over all continuum codings and is 0 when there are none;
        // for example, 30 coded units out of 120 give a share of 0.25.
        codeModel.AddCoding(new ExportCodingModel(new ExportObserverModel(user.Name, color),
                                                  VirtualCode.AllContinuumCodings?.Sum(codings => codings.ApplyCount) ?? 0,
                                                  unitCount, totalUnits, totalUnits > 0 ? unitCount / (double)totalUnits : 0));
    }

    public override string ToString()
    {
        return string.Format("Codings for [{0}] from [{1}]".NlsNeutral(), VirtualCode, CoderCodings.Coder);
    }
}

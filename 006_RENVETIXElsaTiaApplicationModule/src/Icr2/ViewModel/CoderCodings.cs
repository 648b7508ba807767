/*
 * Holds one coder's codings under one metric and lays them out for display. CalculateCodings asks
 * the metric for its virtual codes, fills each with this coder's observer codings from the
 * document's continuum, and wraps each in a Codings item. When the metric forbids duplicate
 * codings, it also collects the ranges where two of those codes overlap. A click selects this item
 * in the main model, then turns the click's x position into a fraction of the view's width to pick
 * the quotation under the cursor.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;

using Range = RENVETIX.ElsaTia.Common.Range;
using System.Windows;
using System.Windows.Input;

using BusinessFramework.Analysis;

using Common;

using Model.CoreModel;

using UI;

using Views;

public sealed class CoderCodings : ModelBase, ISelectableItem
{
    public static readonly DependencyProperty CodingsProperty = DependencyProperty.Register(
        nameof(Codings),
        typeof(IReadOnlyList<Codings>),
        typeof(CoderCodings),
        new PropertyMetadata(null));

    public static readonly DependencyProperty OverlappingCodingRangesProperty = DependencyProperty.Register(
        nameof(OverlappingCodingRanges),
        typeof(IReadOnlyList<Range>),
        typeof(CoderCodings),
        new PropertyMetadata(null));

    public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
        nameof(IsSelected),
        typeof(bool),
        typeof(CoderCodings),
        new PropertyMetadata(null));

    public CoderCodings(Metric metric, Coder coder)
    {
        Contract.RequiresNotNull(metric, nameof(metric));
        Contract.RequiresNotNull(coder, nameof(coder));

        Metric = metric;
        Coder = coder;
        // Empty lists rather than null, so Count in ToString and the loop in Accept work before
        // CalculateCodings has run.
        Codings = Array.Empty<Codings>();
        OverlappingCodingRanges = Array.Empty<Range>();
        SelectItemCommand = new GenericCommand<MouseButtonEventArgs>(SelectItem_Execute);
    }

    public Metric Metric { get; }

    public Coder Coder { get; }

    public IReadOnlyList<Codings> Codings
    {
        get { return (IReadOnlyList<Codings>)GetValue(CodingsProperty); }
        set { SetValue(CodingsProperty, value); }
    }

    public IReadOnlyList<Range> OverlappingCodingRanges
    {
        get { return (IReadOnlyList<Range>)GetValue(OverlappingCodingRangesProperty); }
        set { SetValue(OverlappingCodingRangesProperty, value); }
    }

    internal void CalculateCodings()
    {
        List<Codings> result = new List<Codings>();
        Observer observer = Metric.Document.Continuum.GetObserver(Coder.User);
        foreach (VirtualCode virtualCode in Metric.GetVirtualCodes())
        {
            // Called before the Codings item is built, since the Codings constructor reads the
            // virtual code's AllContinuumCodings.
            virtualCode.SetContinuumCodings(Metric.Document.Continuum, observer);
            result.Add(new Codings(this, virtualCode));
        }

        Codings = result;
        // With duplicates allowed, the overlap list is reset to empty, so overlaps from an earlier
        // calculation do not linger.
        if (!Metric.AllowDuplicateCodings)
        {
            CalculateOverlappingCodings();
        }
        else
        {
            OverlappingCodingRanges = Array.Empty<Range>();
        }
    }

    /// <summary>
    /// Compares every range of each coding with every range of each other coding, never a coding
    /// with itself, and keeps the stretch from the larger start to the smaller end. For example,
    /// [2,8] against [5,12] gives [5,8], while [2,4] against [5,9] gives nothing because 4 &lt; 5.
    /// Each pair of codings is visited in both orders, so every overlap is found twice;
    /// SortAndMergeOverlapping folds those duplicates together.
    /// </summary>
    private void CalculateOverlappingCodings()
    {
        List<Range> result = new List<Range>();
        for (int i = 0; i < Codings.Count; i++)
        {
            IReadOnlyList<Range> ranges1 = Codings[i].Ranges;
            for (int i2 = 0; i2 < Codings.Count; i2++)
            {
                if (i != i2)
                {
                    IReadOnlyList<Range> ranges2 = Codings[i2].Ranges;
                    for (int r1 = 0; r1 < ranges1.Count; r1++)
                    {
                        Range range1 = ranges1[r1];
                        for (int r2 = 0; r2 < ranges2.Count; r2++)
                        {
                            Range range2 = ranges2[r2];
                            int start = Math.Max(range1.Start, range2.Start);
                            int end = Math.Min(range1.End, range2.End);
                            if (end >= start)
                            {
                                result.Add(Range.StartEnd(start, end));
                            }
                        }
                    }
                }
            }
        }

        OverlappingCodingRanges = Range.SortAndMergeOverlapping(result, true);
    }

    public DocumentBase Document => Metric.Document;

    private Main MainModel => Document.MainModel;

    public ICommand SelectItemCommand { get; }

    private void SelectItem_Execute(MouseButtonEventArgs e)
    {
        MainModel.SelectItem(this);

        CoderCodingsView? view = e.Source as CoderCodingsView;
        // Clicks whose source is not a CoderCodingsView, or on a view narrower than one unit, stop
        // right after selection, which also avoids dividing by a zero width.
        if (view == null)
        {
            return;
        }

        double width = view.RenderSize.Width;
        if (width < 1)
        {
            return;
        }

        double x = e.GetPosition(view).X;

        if (x < 0 || x > width)
        {
            return;
        }

        // For example, a click at x = 150 on a 600-wide view gives 0.25; the first quotation at
        // that position becomes the selected one, or null when none is there.
        double xNorm = x / width;
        IEnumerable<Quotation> quotations = ((ISelectableItem)this).GetQuotations();
        quotations = Document.GetQuotationsAtPosition(xNorm, quotations);
        MainModel.SelectedQuotation = quotations.FirstOrDefault();
    }

    public bool IsSelected
    {
        get { return (bool)GetValue(IsSelectedProperty); }
        set { SetValue(IsSelectedProperty, value); }
    }

    IEnumerable<Quotation> ISelectableItem.GetQuotations()
    {
        // Draws on the metric's quotations, filtered to this coder's user.
        return Metric.GetQuotations((quotation, tag, user) => user == Coder.User);
    }

    internal void Accept(Visiting.IModelVisitor visitor)
    {
        visitor.Visit(this);
        // Visits this item first, then each child coding in list order.
        foreach (var codings in Codings)
        {
            codings.Accept(visitor);
        }
    }

    public override string ToString()
    {
        return string.Format("Codings for {0}, metric: {1}, count: {2}".NlsNeutral(), Coder, Metric, Codings.Count);
    }
}

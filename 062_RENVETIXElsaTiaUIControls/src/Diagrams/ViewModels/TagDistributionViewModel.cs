/*
 * Drives a tag distribution diagram whose numbers come from TagsFromDocumentsCalculation, and
 * keeps it current by watching the quotations that calculation visited. Before each calculation,
 * the handlers on the previous quotation set are removed and the set is emptied. After the
 * calculation, its quotations are copied in and handlers are attached, so each quotation is
 * watched once per run. A change to a quotation's Project or to its incoming links passes
 * CalculateDataSeries to DispatchOnDemand.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;

internal class TagDistributionViewModel : EntityDistributionViewModel
{
    public static ObservableCollection<DataSeries> ExampleDataSeries { get; private set; }

    private bool _IntegratedArgumentLables;

    public bool IntegratedArgumentLables
    {
        get
        {
            return this._IntegratedArgumentLables;
        }
        // The series is recalculated before the notification is raised, so listeners see data
        // already built for the new label mode.
        set
        {
            if (this._IntegratedArgumentLables != value)
            {
                this._IntegratedArgumentLables = value;
                CalculateDataSeries();
                OnPropertyChanged(nameof(IntegratedArgumentLables));
            }
        }
    }

    #region Logging

    private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

    #endregion

    private HashSet<Quotation> Quotations = [];

    public TagDistributionViewModel() : base()
    {
    }

    protected override DataSeriesCalculation NewCalculation()
    {
        return new TagsFromDocumentsCalculation(this.Sources);
    }

    protected override void InitializeCalculation(DataSeriesCalculation calculation)
    {
        base.InitializeCalculation(calculation);
        // Handlers must be removed while the old quotations are still in the set. Clearing the set
        // first would leave those handlers attached and still firing recalculations.
        UnbindQuotationChanged();
        Quotations.Clear();
    }

    protected override void FinalizeCalculation(DataSeriesCalculation calculation)
    {
        base.FinalizeCalculation(calculation);
        if (calculation is TagsFromDocumentsCalculation tfd)
        {
            // UnionWith copies the calculation's set, so this view model keeps its own list of
            // what to unsubscribe later.
            Quotations.UnionWith(tfd.Quotations);
        }
        BindQuotationChanged();
    }

    public override void ReleaseEvents()
    {
        base.ReleaseEvents();
        UnbindQuotationChanged();
    }

    private void BindQuotationChanged()
    {
        foreach (Quotation quotation in Quotations)
        {
            quotation.PropertyChanged += Quotation_PropertyChanged;
            quotation.IncomingLinks.CollectionChanged += IncomingLinks_CollectionChanged;
        }
    }

    private void IncomingLinks_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        DispatchOnDemand(CalculateDataSeries);
    }

    /// <summary>
    /// Only a Project change triggers a recalculation, and any other property change is ignored.
    /// </summary>
    private void Quotation_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(Quotation.Project))
        {
            DispatchOnDemand(CalculateDataSeries);
        }
    }

    private void UnbindQuotationChanged()
    {
        if (this.Sources == null) return;
        foreach (Quotation quotation in Quotations)
        {
            quotation.PropertyChanged -= Quotation_PropertyChanged;
            quotation.IncomingLinks.CollectionChanged -= IncomingLinks_CollectionChanged;
        }
    }
}

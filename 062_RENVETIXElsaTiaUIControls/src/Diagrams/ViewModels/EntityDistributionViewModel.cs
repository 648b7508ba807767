/*
 * Keeps a chart's entity selection in sync with the model. Assigning Sources moves the
 * OutgoingLinks change subscriptions from the old entities to the new ones and recalculates. Any
 * later link change on those entities hands another recalculation to DispatchOnDemand.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;

using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;

internal abstract class EntityDistributionViewModel : ChartViewModel
{
    private IReadOnlyCollection<Entity> _Sources;
    public IReadOnlyCollection<Entity> Sources
    {
        get => _Sources;
        set
        {
            // The old entities are unsubscribed before the field is replaced, so they stop
            // triggering recalculation. Assigning the same collection again unbinds and rebinds,
            // so handlers are not doubled, and it still recalculates.
            UnbindModelChanges(_Sources);
            _Sources = value;
            BindModelChanges(_Sources);
            CalculateDataSeries();
        }
    }

    private void BindModelChanges(IReadOnlyCollection<Entity> sources)
    {
        if (sources == null)
        {
            return;
        }

        // Only entities directly in the collection are watched; entries nested inside them are not
        // subscribed.
        foreach (var entity in sources)
        {
            entity.OutgoingLinks.CollectionChanged += OutgoingLinks_CollectionChanged;
        }
    }

    private void UnbindModelChanges(IReadOnlyCollection<Entity> sources)
    {
        if (sources == null)
        {
            return;
        }

        foreach (var entity in sources)
        {
            entity.OutgoingLinks.CollectionChanged -= OutgoingLinks_CollectionChanged;
        }
    }

    private void OutgoingLinks_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        DispatchOnDemand(CalculateDataSeries);
    }
}

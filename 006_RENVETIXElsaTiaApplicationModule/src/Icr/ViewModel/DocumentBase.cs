/*
 * Base for analysis view-model documents; it requires the owning main model and keeps a reference
 * to it.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;

public abstract class DocumentBase : ModelBase
{
    public DocumentBase(Main mainModel)
    {
        Contract.RequiresNotNull(mainModel, nameof(mainModel));
        MainModel = mainModel;
    }

    public Main MainModel { get; }
}

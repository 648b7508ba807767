/*
 * Base for coder items that stores the owning main model, which must not be null.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public abstract class CoderBase : ModelBase
    {
        public Main MainModel { get; }

        public CoderBase(Main mainModel)
        {
            Contract.RequiresNotNull(mainModel, nameof(mainModel));

            MainModel = mainModel;
        }
    }
}

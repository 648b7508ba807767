/*
 * Abstract base that groups library-related validation warnings under ValidationWarning.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public abstract class LibraryRelatedWarning : ValidationWarning
    {
        protected LibraryRelatedWarning()
        {
        }
    }
}

/*
 * Abstract base that groups library-related validation errors under ValidationError.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public abstract class LibraryRelatedError : ValidationError
    {
        protected LibraryRelatedError()
        {
        }
    }
}

using RENVETIX.ElsaTia.Common;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    /// <summary>
    /// Common base so library errors can be told apart from other validation errors.
    /// </summary>
    public abstract class LibraryRelatedError : ValidationError
    {
        protected LibraryRelatedError()
        {
        }
    }
}

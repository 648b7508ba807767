/*
 * Exception type for bundle failures such as archive write or restore errors;
 * SignalDuplicateModelEntry always throws one with a fixed message.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement
{
    public class ProjectBundleException : System.Exception
    {
        public ProjectBundleException(string message)
            : base(message)
        {
        }

        public ProjectBundleException()
            : base()
        {
        }

        /// <summary>
        /// Keeps the underlying cause as InnerException.
        /// </summary>
        public ProjectBundleException(string message, System.Exception originalException)
            : base(message, originalException)
        {
        }

        public static void SignalDuplicateModelEntry()
        {
            throw new ProjectBundleException("duplicate model entry".NlsNeutral());
        }
    }
} // namespace BundleManagement

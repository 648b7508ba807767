/*
 * Publishes the QDPX import format to format queries. Every query gets Normal merit, and execution
 * adds the shared QdpaFormat to the parameters. The import service matches file names against this
 * same instance.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Services
{
    public class QueryProjecImportFormatServiceImplementation : QueryProjectImportFormatService
    {
        /// <summary>
        /// Created once and shared; it carries the display name, the value 500 and the .qdpx
        /// extension.
        /// </summary>
        internal static ProjectImportFormat QdpaFormat { get; } = ProjectImportFormat.GetFormat("QDPX Project".UiString(), 500, ".qdpx".FileExtensionWithDot());

        #region Overrides of QueryInteractionServiceImpl<Parameters>

        protected override void InternalExecute(Parameters parameters)
        {
            parameters.AddFormat(QdpaFormat);
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return ServiceMerit.Normal;
        }
        #endregion
    }
}

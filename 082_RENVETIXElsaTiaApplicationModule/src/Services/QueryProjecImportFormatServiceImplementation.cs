/*
 * Defines five project import formats, each built once from a UI label, a number and file
 * extensions, and lists them for whoever queries which project files can be imported.
 * InternalExecute adds the same five static instances on every call, and the service's merit is
 * always Normal. TransfereBundleFormat is internal because
 * TransferBundleImportServiceImplementation matches filenames against it.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.TransferBundle;
using RENVETIX.ElsaTia.UI.Services;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using static RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    public class QueryProjecImportFormatServiceImplementation :
        QueryProjectImportFormatService
    {
        /// <summary>
        /// The extensions come from TransferBundleNamingRule.OpenFileExtensions rather than a
        /// literal. TransferBundleImportServiceImplementation.InternalQueryMerit tests filenames
        /// against this format, so changing it also changes which files that importer accepts.
        /// </summary>
        internal static ProjectImportFormat TransfereBundleFormat { get; } =
            ProjectImportFormat.GetFormat(ApplicationModules.Common.I18N.UiStrings.QueryProjecImportFormatServiceImplementation__QueryProjecImportFormatServiceImplementation_TransfereBundleFormat.UiString(),
                1000,
                TransferBundleNamingRule.OpenFileExtensions);

        /// <summary>
        /// IPadFormat and WebFormat pass the same number, 110, to GetFormat.
        /// </summary>
        internal static ProjectImportFormat IPadFormat { get; } =
            ProjectImportFormat.GetFormat(QueryProjecImportFormatServiceImplementation__iPad_Projects.UiString(),
                110,
                ".hprx".NlsNeutral());

        internal static ProjectImportFormat AndroidFormat { get; } =
            ProjectImportFormat.GetFormat(QueryProjecImportFormatServiceImplementation__Android_Projects.UiString(),
                100,
                ".hprm".NlsNeutral());

        internal static ProjectImportFormat QdpaFormat { get; } =
            ProjectImportFormat.GetFormat(QueryProjecImportFormatServiceImplementation__QDPX_Projects.UiString(),
                500,
                ".qdpx".NlsNeutral());

        internal static ProjectImportFormat WebFormat { get; } =
            ProjectImportFormat.GetFormat(QueryProjecImportFormatServiceImplementation__Web_Projects.UiString(),
                110,
                ".atlproj".NlsNeutral());

        /// <inheritdoc />
        protected override void InternalExecute(QueryProjectImportFormatService.Parameters parameters)
        {
            // The formats are added in this order, which differs from their declaration order.
            // Each call adds the same shared instances, not new ones.
            parameters.AddFormat(TransfereBundleFormat);
            parameters.AddFormat(WebFormat);
            parameters.AddFormat(QdpaFormat);
            parameters.AddFormat(IPadFormat);
            parameters.AddFormat(AndroidFormat);
        }

        /// <inheritdoc />
        protected override ServiceMerit InternalQueryMerit(QueryProjectImportFormatService.Parameters parameters)
        {
            // Merit does not depend on the parameters.
            return ServiceMerit.Normal;
        }
    }
}

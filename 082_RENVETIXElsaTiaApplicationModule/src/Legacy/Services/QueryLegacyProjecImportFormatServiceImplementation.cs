/*
 * Registers the two legacy import formats, older project files and copy bundles. Both formats are
 * built once in the static constructor and exposed as static properties.
 * LegacyProjectImportServiceImplementation matches file names against these same definitions.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Legacy.Services
{
  internal class QueryLegacyProjecImportFormatServiceImplementation : QueryProjectImportFormatService
  {
    internal static ProjectImportFormat ProjectFormat { get; }
    internal static ProjectImportFormat CopyBundleFormat { get; }

    static QueryLegacyProjecImportFormatServiceImplementation()
    {
      const int PROJECTPRIO = 20; 
      // Project files get priority 20 and copy bundles get 10. Each format lists the extensions it
      // accepts.
      ProjectFormat = ProjectImportFormat.GetFormat(UiStrings.Global__Hermeneutic_Units, PROJECTPRIO, true, ".hpr7".NlsNeutral(), ".hpr6".NlsNeutral(), ".hpr5".NlsNeutral());

      const int COPYBUNDLEPRIO = 10; 
      CopyBundleFormat = ProjectImportFormat.GetFormat(UiStrings.Global__Copy_Bundles, COPYBUNDLEPRIO, true, ".acb".NlsNeutral(), ".atlcb".NlsNeutral());
    }

    protected override void InternalExecute(Parameters parameters)
    {
      parameters.AddFormat(ProjectFormat);
      parameters.AddFormat(CopyBundleFormat);
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
      // The service always applies, since all it does is add the two formats.
      return ServiceMerit.Normal;
    }
  }
}

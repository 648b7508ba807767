/*
 * Creates a new ProjectModule for every project UI session it is given.
 */
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport
{
	public class UiPlugin : UiPluginBase
	{
		public override IProjectModule InstantiateProjectModule(ProjectUiSession session) => new ProjectModule();
	}
}

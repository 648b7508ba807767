/*
 * Abstract ribbon extension base for the document groups manager. Its static Execute forwards the
 * session and manager view model to the generic base Execute. It passes this class as the type
 * argument, so callers need not name it.
 */
using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups
{
  public abstract class DocumentGroupsManagerRibbonExtensionService : ManagerRibbonExtensionService<DocumentGroupsManager>
  {
    public static ManagerRibbonExtensionResult Execute(ProjectSession session, DocumentGroupsManager viewModel)
    {
      return Execute<DocumentGroupsManagerRibbonExtensionService>(session, viewModel);
    }

    protected DocumentGroupsManagerRibbonExtensionService()
    {
    }
  }
}

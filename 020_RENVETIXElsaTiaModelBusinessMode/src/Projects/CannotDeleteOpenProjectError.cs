/*
 * Validation error carrying the ProjectInfo of a project that is open and so cannot be deleted;
 * its default text comes from a localized UI string.
 */
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects;

public class CannotDeleteOpenProjectError : ValidationError
{
  public CannotDeleteOpenProjectError(ProjectInfo project)
  {
    OpenProject = project;
  }

  public readonly ProjectInfo OpenProject;

  public override UiString DefaultErrorText
  {
    get
    {
      return UiStrings.CannotDeleteOpenProjectError__ElsaTia_cannot_delete_the_project_because_it_is_currently.UiString();
    }
  }
}

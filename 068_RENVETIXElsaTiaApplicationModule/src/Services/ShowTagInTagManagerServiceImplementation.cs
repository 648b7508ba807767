/*
 * Shows a set of tags in a tags manager that is already open. The tags come from parameters.Tags,
 * or, when that list is null or empty, from project tags whose names appear in
 * parameters.TagNames. Nothing happens when no tag is found or no TagsManager is open.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Tags;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Services
{
  public class ShowTagInTagManagerServiceImplementation : ShowTagInTagManagerService
  {
    public ShowTagInTagManagerServiceImplementation(ProjectUiSession session)
      : base(session)
    {
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
      return new ServiceMerit(ServiceMerit.MeritEnum.ContextMatch);
    }

    protected override void InternalExecute(ShowTagInTagManagerService.Parameters parameters)
    {
      List<Tag> tags = parameters.Tags;
      if ((tags == null) || (tags.Count == 0))
      {
        if ((parameters.TagNames == null) || (parameters.TagNames.Count == 0))
        {
          return;
        }
        // Each project tag is tested once, so a name listed twice adds its tag only once, and
        // names with no matching tag are dropped.
        tags = Session.Project.Tags.Where((t) => parameters.TagNames.Contains(t.Name)).ToList();
      }
      if (tags.Any())
      {
        // The null-conditional chain gives null when there is no main window. If no tags manager
        // is open, none is opened.
        var pi = Session.MainWindow?.PrimaryContent?.Items?.FirstOrDefault((pi) => pi.Content is TagsManager);
        if (pi != null)
        {
          var manager = pi.Content as TagsManager;
          if (manager != null)
          {
            var vm = manager.ViewModel as TagsManagerViewModel;
            // Nothing is shown if the view model is not a TagsManagerViewModel.
            vm?.ShowEntities(tags);
          }
        }
      }

    }
  }
}

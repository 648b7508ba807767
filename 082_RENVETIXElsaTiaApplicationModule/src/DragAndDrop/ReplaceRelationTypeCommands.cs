/*
 * Wraps a relation-type change for a group of links in a reusable command. Callers fill a
 * ReplaceRelationTypeParameters object and pass it to the command, whose can-execute check
 * requires the model, links, target type and UI service to be set. On execute, each link in the
 * chosen set gets a ChangeLinkRelationTypeAction inside one UI work unit, and the view model can
 * then be refiltered.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Links;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop
{
    public class ReplaceRelationTypeParameters
    {
        public LinkManagerViewModel Model { get; set; }
        public IEnumerable<Link> Links { get; set; }
        public RelationType Type { get; set; }
        public IBasicUiService UiService { get; set; }
        public ProjectSession Session { get; set; }
        /// <summary>
        /// When true, Model.Refilter is called once after ExecuteWork returns.
        /// </summary>
        public bool ReFilter { get; set; }
    }

    public class ReplaceRelationTypeCommands
    {
        public GenericCommand<ReplaceRelationTypeParameters> ReplaceRelationTypeCommand { get; private set; }

        public ReplaceRelationTypeCommands()
        {
            CreateCommands();
        }

        void CreateCommands()
        {
            ReplaceRelationTypeCommand = new GenericCommand<ReplaceRelationTypeParameters>(ReplaceRelationType_CanExecute,
                ReplaceRelationType_Execute);
        }

        private bool ReplaceRelationType_CanExecute(ReplaceRelationTypeParameters parameters)
        {
            // Session and ReFilter are not checked here, and an empty Links sequence still passes
            // because Execute then falls back to the selection.
            return parameters != null && parameters.Model != null && parameters.Links != null &&
                   parameters.Type != null && parameters.UiService != null;
        }

        private void ReplaceRelationType_Execute(ReplaceRelationTypeParameters parameters)
        {
            IEnumerable<Link> links = new List<Link>();
            // An empty Links sequence means the view model's current selection is used; for
            // example, Links with 0 items and 3 selected rows changes those 3 links.
            if (parameters.Links.Count() == 0)
            {
                links = parameters.Model.SelectedItems;
            }
            else
            {
                links = parameters.Links;
            }
            parameters.UiService.ExecuteWork(false, UiStrings.ReplaceRelationTypeCommands__ReplaceRelationType_Execute.UiString(),
              (wu) =>
              {
                  foreach (Link link in links)
                  {
                      // Each link gets its own action, and all of them share the same work unit
                      // wu.
                      new ChangeLinkRelationTypeAction(parameters.Session, link, parameters.Type).Execute(wu);
                  }
                  // The work unit reports OK once every link has been processed.
                  return WorkUnit.WorkOutcome.OK;
              });
            if (parameters.ReFilter)
            {
                parameters.Model.Refilter();
            }
        }

        public static GenericCommand<ReplaceRelationTypeParameters> CreateReplaceRelationTypeCommand()
        {
            ReplaceRelationTypeCommands commands = new ReplaceRelationTypeCommands();
            
            return commands.ReplaceRelationTypeCommand;
        }
    }
}

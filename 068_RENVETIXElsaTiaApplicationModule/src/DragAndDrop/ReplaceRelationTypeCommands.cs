/*
 * Builds bindable commands that change the relation type of links. The execute handler picks the
 * links to change and runs one change action per link inside a single committed work unit from the
 * UI service. It then refilters the link manager view model if asked to.
 * ReplaceRelationTypeParameters carries all inputs, and the static factory returns a ready command
 * from a fresh instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.DragAndDrop
{
	/// <summary>
	/// Argument bag handed to both commands. ReplaceRelationType_CanExecute requires Model, Links,
	/// Type and UiService to be set, while Session is passed straight to each change action.
	/// </summary>
	public class ReplaceRelationTypeParameters
	{
		public Links.LinkManagerViewModel Model { get; set; }
		public IEnumerable<Link> Links { get; set; }
		public RelationType Type { get; set; }
		public IBasicUiService UiService { get; set; }
		public ProjectSession Session { get; set; }
		/// <summary>
		/// When true, the link manager model is refiltered after the work unit returns.
		/// </summary>
		public bool ReFilter { get; set; }
	}
    public class ReplaceRelationTypeCommands
    {
		public GenericCommand<ReplaceRelationTypeParameters> ReplaceRelationTypeCommand { get; private set; }
        public GenericCommand<ReplaceRelationTypeParameters> CreateAndReplaceRelationTypeCommand { get; private set; }

        public ReplaceRelationTypeCommands()
        {
            CreateCommands();
        }

        private void CreateCommands()
        {
            ReplaceRelationTypeCommand = new GenericCommand<ReplaceRelationTypeParameters>(
                p => ReplaceRelationType_CanExecute(p), p => ReplaceRelationType_Execute(p));
            CreateAndReplaceRelationTypeCommand = new GenericCommand<ReplaceRelationTypeParameters>(
                p => CreateAndReplaceRelationType_Execute(p));
        }

        private bool ReplaceRelationType_CanExecute(ReplaceRelationTypeParameters parameters)
        {
            return parameters != null
                && parameters.Model != null
                && parameters.Links != null
                && parameters.Type != null
                && parameters.UiService != null;
        }

        private void ReplaceRelationType_Execute(ReplaceRelationTypeParameters parameters)
        {
            IEnumerable<Link> strongLinks = new List<Link>();
            // An empty Links collection means act on the selection. With no links passed, every
            // Link among the model's SelectedItems is changed; with two passed, just those two
            // are, whatever is selected.
            if (parameters.Links.Count() == 0)
            {
                // OfType is deferred, so the selection is read when the loop in the work unit
                // enumerates it, not at this line.
                strongLinks = parameters.Model.SelectedItems.OfType<Link>();                
            }
            else
            {
                strongLinks = parameters.Links;
            }

            parameters.UiService.ExecuteWork(false, UiStrings.ReplaceRelationTypeParameters_ReplaceRelationTypeCommands__Changing_Relation_Type.UiString(), (wu) =>
            {
                foreach (Link link in strongLinks)
                {
                    // Each link gets its own action, but all of them share the work unit wu, so
                    // their changes are committed together.
                    new ChangeLinkRelationTypeAction(parameters.Session, link, parameters.Type).Execute(wu); 
                }

                return Model.Core.WorkUnit.WorkOutcome.Commit;

            });
            
            if(parameters.ReFilter)
            {
                parameters.Model.Refilter();
            }
        }

        private void CreateAndReplaceRelationType_Execute(ReplaceRelationTypeParameters parameters)
        {
            
        }

        /// <summary>
        /// Each call builds a new ReplaceRelationTypeCommands instance and hands back only its
        /// replace command.
        /// </summary>
        public static GenericCommand<ReplaceRelationTypeParameters> CreateReplaceRelationTypeCommand()
        {
            ReplaceRelationTypeCommands file = new ReplaceRelationTypeCommands();
            return file.ReplaceRelationTypeCommand;
        }
    }
}

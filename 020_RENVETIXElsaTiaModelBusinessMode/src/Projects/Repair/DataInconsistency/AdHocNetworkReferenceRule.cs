/*
 * Finds network views whose ad-hoc project id points to a project other than the session's
 * project. Each such view is registered in the missing-projects registry along with a fix
 * callback. When the callback runs later with the context, it checks the condition again and
 * points the view at the session's project through the context's transaction.
 */
using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
    internal class AdHocNetworkReferenceRule : RepairDataInconsistencyRule
    {
        public override void Examine (RepairDataContext context)
        {
            var project = context.Session.Project;

            foreach (var networkView in context.GetItems<CoreModel.NetworkView> ())
            {
                // An empty id means the view has no ad-hoc project, so only non-empty ids that
                // differ from the current project are reported.
                if (networkView.AdHocProjectId != Guid.Empty && networkView.AdHocProjectId != project.Id)
                {
                    context.MissingProjects.RegisterMissingObject (networkView.AdHocProjectId, networkView, FixAdHocProjectReference);
                }
            }
        }

        private void FixAdHocProjectReference (RENVETIX.ElsaTia.Model.Core.ProjectLibraryObject obj, CoreModel.Entity entity, RepairDataContext context)
        {
            var project = context.Session.Project;
            var networkView = (CoreModel.NetworkView) obj;

            // This repeats the test from Examine, so a view that already refers to the session
            // project is left as it is.
            if (networkView.AdHocProjectId != Guid.Empty && networkView.AdHocProjectId != project.Id)
            {
                // The raw id is written through the transaction first, and then the navigation
                // property is set to the same project, so the id and the reference agree.
                CoreModel.NetworkView.Properties.AdHocProjectIdProperty.SetValue (networkView, context.Transaction, project.Id);
                networkView.AdHocProject = project;
            }
        }
    }
}

/*
 * Rename action for links that passes the session and link straight to the generic entity rename,
 * adding no rules of its own.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links {
    public class RenameLinkAction : RenameEntityAction<Link> {
        public RenameLinkAction(ProjectSession projectSession, Link link) : base(projectSession, link) {
        }
    }
}

/*
 * A base for actions bound to one project session. The constructor captures the session and
 * defaults both author and owner to the session's acting user. The convenience properties read the
 * application session, library, project and current user through that session on every access.
 * Setting author or owner to a different user clears the action's validation results.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    /// <summary>
    /// Base class for business actions that operate on a project and its respective session
    /// </summary>
    public abstract class ProjectBusinessAction<TResult, TExecuteParams> : BusinessAction<TResult, TExecuteParams> 
        where TExecuteParams : struct
    {
        /// <summary>
        /// A null session fails the contract. Author and owner are taken from ActingUser, not from
        /// CurrentUser.
        /// </summary>
        protected ProjectBusinessAction(ProjectSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));

            Session = session;
            Author = session.ActingUser;
            Owner = session.ActingUser;
        }

        public ProjectSession Session { get; }
        public ApplicationSession ApplicationSession => Session.ApplicationSession;
        public ProjectLibrary CurrentLibrary => Session.CurrentLibrary;
        public Project CurrentProject => Session.CurrentLibrary.Project;
        public User CurrentUser => Session.CurrentUser;

        private User _Author;
        public User Author { 
            get { return _Author; }
            set {
                Contract.RequiresNotNull(value, nameof(value));
                // Null is rejected. Results are cleared only when the new user differs by the !=
                // comparison, so assigning the same user again keeps them.
                var changed = _Author != value;
                _Author = value;
                if(changed) ClearValidationResults();
            }
        }

        private User _Owner;
        public User Owner {
            get { return _Owner; }
            set {
                Contract.RequiresNotNull(value, nameof(value));
                // Same rule as Author: null fails the contract, and only a real change clears the
                // validation results.
                var changed = _Owner != value;
                _Owner = value;
                if (changed) ClearValidationResults();
            }
        }
    }
}

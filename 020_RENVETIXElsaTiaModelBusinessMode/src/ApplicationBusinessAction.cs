using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    /// <summary>
    /// Base class for business actions that operate on the application session rather than on a
    /// single project (libraries, project lists, settings, imports that create projects).
    /// </summary>
    public abstract class ApplicationBusinessAction<TResult, TExecuteParams> : BusinessAction<TResult, TExecuteParams>
        where TExecuteParams : struct
    {
        /// <summary>
        /// Session must be non-null; the action reads the application state through it.
        /// </summary>
        protected ApplicationBusinessAction(ApplicationSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));
            Session = session;
        }

        /// <summary>
        /// The application session the action works on.
        /// </summary>
        public ApplicationSession Session { get; }

        /// <summary>
        /// The local library of the application session (the catalogue of the projects).
        /// </summary>
        public Data.LocalLibrary LocalLibrary => Session.LocalLibrary;
    }
}
